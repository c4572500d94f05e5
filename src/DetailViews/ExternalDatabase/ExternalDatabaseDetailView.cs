/*
 * Builds the external database page as a two-column table, with captions in the first column and
 * editors, info labels, command buttons and a warning strip in the second. When an
 * ExternalDatabaseDetailViewModel is attached, every control is bound to one of its properties or
 * commands. The connection text is shown only and is changed through the Set up connection
 * command. The retention spin editors convert between decimal and the view model's int and long
 * values. The bindings are cleared when the view model is detached.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.ExternalDatabase
{
    /// <summary>
    /// Details page of an external database: title, whether it is used, the data it holds, the
    /// connection (set up in a dialog) and how long records are kept, with the commands that test,
    /// create, repair and reset the database. Bound to an <see cref="ExternalDatabaseDetailViewModel"/>.
    /// </summary>
    public class ExternalDatabaseDetailView : CscXtraView
    {
        private readonly TableLayoutPanel _table;
        private readonly TextEdit _title;
        private readonly CheckEdit _isEnabled;
        private readonly LabelControl _databaseType;
        private readonly LabelControl _connectionInfo;
        private readonly SimpleButton _setupConnection;
        private readonly SpinEdit _maxDaysToKeep;
        private readonly SpinEdit _maxRecordsToKeep;
        private readonly LabelControl _warning;
        private readonly FlowLayoutPanel _commands;
        private readonly SimpleButton _testConnection;
        private readonly SimpleButton _testDatabase;
        private readonly SimpleButton _createDatabase;
        private readonly SimpleButton _repairDatabase;
        private readonly SimpleButton _resetDatabase;

        public ExternalDatabaseDetailView()
        {
            // The first column fits its widest caption and the second column fills the rest of the
            // width.
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            _title = new TextEdit { Name = "_title" };
            _isEnabled = new CheckEdit { Name = "_isEnabled", Text = "Enabled" };
            _databaseType = new LabelControl { Name = "_databaseType" };
            _connectionInfo = new LabelControl { Name = "_connectionInfo" };
            _setupConnection = new SimpleButton { Name = "_setupConnection", Text = "Set up connection..." };
            _maxDaysToKeep = new SpinEdit { Name = "_maxDaysToKeep" };
            // Whole numbers from 0 to int.MaxValue, so the value always fits the Convert.ToInt32
            // used in the binding.
            _maxDaysToKeep.Properties.IsFloatValue = false;
            _maxDaysToKeep.Properties.MinValue = 0;
            _maxDaysToKeep.Properties.MaxValue = int.MaxValue;
            _maxRecordsToKeep = new SpinEdit { Name = "_maxRecordsToKeep" };
            _maxRecordsToKeep.Properties.IsFloatValue = false;
            _maxRecordsToKeep.Properties.MinValue = 0;
            // Whole numbers up to long.MaxValue, to match the Convert.ToInt64 used in the binding.
            _maxRecordsToKeep.Properties.MaxValue = long.MaxValue;
            _warning = new LabelControl { Name = "_warning" };
            _testConnection = new SimpleButton { Name = "_testConnection", Text = "Test connection", AutoSize = true };
            _testDatabase = new SimpleButton { Name = "_testDatabase", Text = "Test database", AutoSize = true };
            _createDatabase = new SimpleButton { Name = "_createDatabase", Text = "Create database", AutoSize = true };
            _repairDatabase = new SimpleButton { Name = "_repairDatabase", Text = "Repair database", AutoSize = true };
            _resetDatabase = new SimpleButton { Name = "_resetDatabase", Text = "Reset database", AutoSize = true };
            _commands = new FlowLayoutPanel { Name = "_commands", AutoSize = true };
            // The five database commands sit side by side in one flowing row.
            _commands.Controls.AddRange(new Control[] { _testConnection, _testDatabase, _createDatabase, _repairDatabase, _resetDatabase });

            SuspendLayout();
            AddRow("Title", _title);
            AddRow(string.Empty, _isEnabled);
            AddRow("Data", _databaseType);
            AddRow("Connection", _connectionInfo);
            AddRow(string.Empty, _setupConnection);
            AddRow("Days to keep", _maxDaysToKeep);
            AddRow("Records to keep", _maxRecordsToKeep);
            AddRow(string.Empty, _commands);
            // The warning is the last row, under the command buttons.
            AddRow(string.Empty, _warning);
            Controls.Add(_table);
            Name = "ExternalDatabaseDetailView";
            ResumeLayout(false);

            ViewModelType = typeof(ExternalDatabaseDetailViewModel);
            ViewModelBinding += ExternalDatabaseDetailView_ViewModelBinding;
            ViewModelUnbinding += ExternalDatabaseDetailView_ViewModelUnbinding;
        }

        /// <summary>
        /// Appends an auto-sized row whose index is the old RowCount: with eight rows present, it
        /// fills row 8 and leaves RowCount at 9. The editor is docked to fill its cell.
        /// </summary>
        private void AddRow(string caption, Control editor)
        {
            var row = _table.RowCount++;
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            editor.Dock = DockStyle.Fill;
            _table.Controls.Add(editor, 1, row);
        }

        private void ExternalDatabaseDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (ExternalDatabaseDetailViewModel)ViewModel;

            // An edit value that is not a string is written back as a null title.
            ControlBindings.AddBinding(_title, x => x.EditValue, viewModel, x => x.Title,
                x => x, x => x as string);
            // The title becomes read-only whenever IsTitleEditable is false.
            ControlBindings.AddActionPropertyBinding(_title, viewModel, x => x.IsTitleEditable,
                (control, editable) => control.Properties.ReadOnly = !editable);
            ControlBindings.AddBinding(_isEnabled, x => x.Checked, viewModel, x => x.IsEnabled);
            // The database type is shown as its ToString text.
            ControlBindings.AddActionPropertyBinding(_databaseType, viewModel, x => x.DatabaseType,
                (control, type) => control.Text = type.ToString());
            ControlBindings.AddActionPropertyBinding(_connectionInfo, viewModel, x => x.DisplayConnectionInfo,
                (control, info) => control.Text = info);
            ControlBindings.AddCommandBinding(_setupConnection, viewModel.SetupConnectionCommand);
            // The view model's int is shown as a decimal. Edits go back through Convert.ToInt32,
            // so 30m becomes 30, and a null edit value becomes 0.
            ControlBindings.AddBinding(_maxDaysToKeep, x => x.EditValue, viewModel, x => x.MaxDaysToKeep,
                x => (decimal)x, x => Convert.ToInt32(x));
            // Same path as the days field, but kept as a long through Convert.ToInt64.
            ControlBindings.AddBinding(_maxRecordsToKeep, x => x.EditValue, viewModel, x => x.MaxRecordsToKeep,
                x => (decimal)x, x => Convert.ToInt64(x));
            ControlBindings.AddCommandBinding(_testConnection, viewModel.TestConnectionCommand);
            ControlBindings.AddCommandBinding(_testDatabase, viewModel.TestDatabaseCommand);
            ControlBindings.AddCommandBinding(_createDatabase, viewModel.CreateDatabaseCommand);
            ControlBindings.AddCommandBinding(_repairDatabase, viewModel.RepairDatabaseCommand);
            ControlBindings.AddCommandBinding(_resetDatabase, viewModel.ResetDatabaseCommand);

            // The warning strip shows only while there is a warning.
            ControlBindings.AddActionPropertyBinding(_warning, viewModel, x => x.Warning,
                (control, warning) =>
                {
                    control.Text = warning;
                    // Null, empty or whitespace-only warnings hide the strip.
                    control.Visible = !string.IsNullOrWhiteSpace(warning);
                });

            // Registered last, with the view model as the source of field errors.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void ExternalDatabaseDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes every binding added in the binding handler.
            ControlBindings.Clear();
        }
    }
}
