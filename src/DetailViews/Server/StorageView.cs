/*
 * Shows a server's storage settings: a read-only list of directory paths, a button for the
 * storage's own properties, and two settings groups. Each group, archive deletion and detailed
 * archive access, has a checkbox, an interval and a unit. The constructor loads the IntervalUnit
 * values into both unit combos before any binding, so the selected unit always has a matching
 * item. On binding, interval and unit bind both ways, and their Enabled state follows the group's
 * checkbox. Unbinding clears the bindings and empties the directory list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// The storage page of a server: its archive directories, how long archives are kept before
    /// deletion and how long detailed archive access lasts; the storage's own properties open from
    /// here.
    /// </summary>
    public class StorageView : CscXtraView
    {
        public StorageView()
        {
            InitializeComponent();
            ViewModelType = typeof(StorageViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
            // Each combo gets its own array from Enum.GetValues, filled with every IntervalUnit
            // value.
            _intervalUnit.DataSource = Enum.GetValues(typeof(IntervalUnit));
            _detailedIntervalUnit.DataSource = Enum.GetValues(typeof(IntervalUnit));
        }

        /// <summary>
        /// Int-to-decimal is an implicit widening and never fails.
        /// </summary>
        private static decimal ToDecimal(int value) => value;

        /// <summary>
        /// The cast truncates any fraction. With no decimal places and a Maximum of int.MaxValue,
        /// the box's value always fits in an int.
        /// </summary>
        private static int ToInt(decimal value) => (int)value;

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (StorageViewModel)ViewModel;

            // Only each directory's path is shown, as a new list. A null Directories gives a null
            // data source and an empty list box.
            ControlBindings.AddOneWayBinding(_directories, x => x.DataSource, viewModel, x => x.Directories,
                x => (object)x?.Select(d => d.Directory.Path).ToList());
            // The button runs the model's OpenStoragePropertiesCommand.
            ControlBindings.AddCommandBinding(_openStorageProperties, viewModel, x => x.OpenStoragePropertiesCommand);

            ControlBindings.AddBinding(_isArchiveDeletionEnabled, x => x.Checked, viewModel, x => x.IsArchiveDeletionEnabled);
            ControlBindings.AddBinding(_interval, x => x.Value, viewModel, x => x.Interval, ToDecimal, ToInt);
            // When SelectedItem is not an IntervalUnit, for example null with nothing selected,
            // the model keeps its current unit instead of receiving a bad value.
            ControlBindings.AddBinding(_intervalUnit, x => x.SelectedItem, viewModel, x => x.IntervalUnit,
                x => x, x => x is IntervalUnit unit ? unit : viewModel.IntervalUnit);
            // Interval and unit can be changed only while archive deletion is enabled. The values
            // stay bound while the controls are disabled.
            ControlBindings.AddOneWayBinding(_interval, x => x.Enabled, viewModel, x => x.IsArchiveDeletionEnabled);
            ControlBindings.AddOneWayBinding(_intervalUnit, x => x.Enabled, viewModel, x => x.IsArchiveDeletionEnabled);

            ControlBindings.AddBinding(_isDetailedArchiveAccessEnabled, x => x.Checked, viewModel, x => x.IsDetailedArchiveAccessEnabled);
            ControlBindings.AddBinding(_detailedInterval, x => x.Value, viewModel, x => x.DetailedInterval, ToDecimal, ToInt);
            ControlBindings.AddBinding(_detailedIntervalUnit, x => x.SelectedItem, viewModel, x => x.DetailedIntervalUnit,
                x => x, x => x is IntervalUnit unit ? unit : viewModel.DetailedIntervalUnit);
            // The detailed-access interval and unit follow IsDetailedArchiveAccessEnabled in the
            // same way.
            ControlBindings.AddOneWayBinding(_detailedInterval, x => x.Enabled, viewModel, x => x.IsDetailedArchiveAccessEnabled);
            ControlBindings.AddOneWayBinding(_detailedIntervalUnit, x => x.Enabled, viewModel, x => x.IsDetailedArchiveAccessEnabled);
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
            // Empties the directory list so it no longer shows the previous model's paths after
            // unbinding.
            _directories.DataSource = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the designer container before the base control disposes itself.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel _panel;
        private ListBox _directories;
        private Button _openStorageProperties;
        private CheckBox _isArchiveDeletionEnabled;
        private NumericUpDown _interval;
        private ComboBox _intervalUnit;
        private CheckBox _isDetailedArchiveAccessEnabled;
        private NumericUpDown _detailedInterval;
        private ComboBox _detailedIntervalUnit;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Name = "_panel", Padding = new Padding(12), WrapContents = false, AutoScroll = true };
            _directories = new ListBox { Name = "_directories", Width = 360, Height = 120 };
            _openStorageProperties = new Button { AutoSize = true, Name = "_openStorageProperties", Text = "Storage properties" };
            _isArchiveDeletionEnabled = new CheckBox { AutoSize = true, Name = "_isArchiveDeletionEnabled", Text = "Delete archives older than" };
            _interval = new NumericUpDown { Maximum = int.MaxValue, Name = "_interval", Width = 100 };
            _intervalUnit = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "_intervalUnit", Width = 120 };
            _isDetailedArchiveAccessEnabled = new CheckBox { AutoSize = true, Name = "_isDetailedArchiveAccessEnabled", Text = "Detailed archive access for" };
            _detailedInterval = new NumericUpDown { Maximum = int.MaxValue, Name = "_detailedInterval", Width = 100 };
            _detailedIntervalUnit = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "_detailedIntervalUnit", Width = 120 };
            _panel.SuspendLayout();
            SuspendLayout();
            _panel.Controls.Add(new Label { AutoSize = true, Text = "Directories" });
            _panel.Controls.Add(_directories);
            _panel.Controls.Add(_openStorageProperties);
            _panel.Controls.Add(_isArchiveDeletionEnabled);
            _panel.Controls.Add(_interval);
            _panel.Controls.Add(_intervalUnit);
            _panel.Controls.Add(_isDetailedArchiveAccessEnabled);
            _panel.Controls.Add(_detailedInterval);
            _panel.Controls.Add(_detailedIntervalUnit);
            // 
            // StorageView
            // 
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_panel);
            Name = "StorageView";
            Size = new System.Drawing.Size(420, 420);
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
