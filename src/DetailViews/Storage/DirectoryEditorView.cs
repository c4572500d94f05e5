/*
 * Builds and binds the editor for one storage directory as a two-column table of captions and
 * editors. AddRow appends one row per setting and returns the caption label, so the writing mode
 * caption can be hidden together with its editor. Binding refills the writing mode list and binds
 * each editor, button and display to the DirectoryEditorViewModel. The password box is bound to
 * the view model's Password.Password1 value rather than to a direct property. Unbinding clears all
 * bindings.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    /// <summary>
    /// Editor of one storage directory beside the directories table: path, user name and password,
    /// quota, writing mode and encryption, with Apply and Cancel. Bound to a
    /// <see cref="DirectoryEditorViewModel"/>.
    /// </summary>
    public class DirectoryEditorView : CscXtraView
    {
        private readonly TableLayoutPanel _table;
        private readonly ButtonEdit _path;
        private readonly SimpleButton _selectDirectory;
        private readonly TextEdit _username;
        private readonly TextEdit _password;
        private readonly SpinEdit _quota;
        private readonly ComboBoxEdit _writingMode;
        private readonly Label _writingModeLabel;
        private readonly LabelControl _encryptionCipher;
        private readonly SimpleButton _changeEncryption;
        private readonly SimpleButton _changeEncryptionPassword;
        private readonly SimpleButton _changeServerStorage;
        private readonly SimpleButton _apply;
        private readonly SimpleButton _cancel;

        public DirectoryEditorView()
        {
            // The first column fits the widest caption and the second takes the rest. AutoScroll
            // lets the rows scroll when the view is shorter than its content.
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            _path = new ButtonEdit { Name = "_path" };
            _selectDirectory = new SimpleButton { Name = "_selectDirectory", Text = "Browse..." };
            _username = new TextEdit { Name = "_username" };
            _password = new TextEdit { Name = "_password" };
            // The typed characters are masked with the system password character.
            _password.Properties.UseSystemPasswordChar = true;
            _quota = new SpinEdit { Name = "_quota" };
            // Quota is limited to whole values from 0 to 1000000 in the spin editor.
            _quota.Properties.MinValue = 0;
            _quota.Properties.MaxValue = 1000000;
            _writingMode = new ComboBoxEdit { Name = "_writingMode" };
            _writingMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            _encryptionCipher = new LabelControl { Name = "_encryptionCipher" };
            _changeEncryption = new SimpleButton { Name = "_changeEncryption", Text = "Change encryption..." };
            _changeEncryptionPassword = new SimpleButton { Name = "_changeEncryptionPassword", Text = "Change encryption password..." };
            _changeServerStorage = new SimpleButton { Name = "_changeServerStorage", Text = "Change storage..." };
            _apply = new SimpleButton { Name = "_apply", Text = "Apply" };
            _cancel = new SimpleButton { Name = "_cancel", Text = "Cancel" };

            SuspendLayout();
            AddRow("Path", _path);
            // Buttons get an empty caption rather than none, so every row has a label and every
            // editor lines up in the second column.
            AddRow(string.Empty, _selectDirectory);
            AddRow("User name", _username);
            AddRow("Password", _password);
            AddRow("Quota, GB", _quota);
            _writingModeLabel = AddRow("Writing mode", _writingMode);
            AddRow("Encryption", _encryptionCipher);
            AddRow(string.Empty, _changeEncryption);
            AddRow(string.Empty, _changeEncryptionPassword);
            AddRow(string.Empty, _changeServerStorage);
            var buttons = new FlowLayoutPanel { Name = "_buttons", AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_apply);
            AddRow(string.Empty, buttons);
            Controls.Add(_table);
            Name = "DirectoryEditorView";
            Height = 305; // every row, Apply and Cancel included, without scrolling
            ResumeLayout(false);

            ViewModelBinding += DirectoryEditorView_ViewModelBinding;
            ViewModelUnbinding += DirectoryEditorView_ViewModelUnbinding;
        }

        private Label AddRow(string caption, Control editor)
        {
            // The post-increment returns the old count as the new row's index, so the first row is
            // 0.
            var row = _table.RowCount++;
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            var label = new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left };
            _table.Controls.Add(label, 0, row);
            editor.Dock = DockStyle.Fill;
            _table.Controls.Add(editor, 1, row);
            return label;
        }

        private void DirectoryEditorView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (DirectoryEditorViewModel)ViewModel;

            // The list is cleared before it is filled, so binding the same view again does not
            // repeat the modes.
            _writingMode.Properties.Items.Clear();
            foreach (var mode in viewModel.WritingModes)
                _writingMode.Properties.Items.Add(mode);

            ControlBindings.AddBinding(_path, x => x.EditValue, viewModel, x => x.Path,
                x => x, x => x as string);
            // The path is made read-only rather than disabled when it cannot be edited. The Browse
            // button is bound on its own.
            ControlBindings.AddActionPropertyBinding(_path, viewModel, x => x.IsPathEditable,
                (control, editable) => control.Properties.ReadOnly = !editable);
            ControlBindings.AddCommandBinding(_selectDirectory, viewModel.SelectDirectoryCommand);
            ControlBindings.AddBinding(_username, x => x.EditValue, viewModel, x => x.Username,
                x => x, x => x as string);
            ControlBindings.AddBinding(_password, x => x.EditValue, viewModel.Password.Password1, x => x.ValueT,
                x => x, x => x as string);
            // The view model holds the quota as double? and the spin editor holds decimal. For
            // example, 2.5 is shown as 2.5m and read back as 2.5, while null stays null in both
            // directions.
            ControlBindings.AddBinding(_quota, x => x.EditValue, viewModel, x => x.QuotaGB,
                x => x.HasValue ? (object)(decimal)x.Value : null, x => x == null ? (double?)null : Convert.ToDouble(x));
            // An edit value that is not a StorageDirectoryWritingMode writes the current mode back
            // and so leaves it unchanged.
            ControlBindings.AddBinding(_writingMode, x => x.EditValue, viewModel, x => x.WritingMode,
                x => x, x => x is CentralServer.StorageDirectoryWritingMode mode ? mode : viewModel.WritingMode);
            // The caption label returned by AddRow is hidden and shown together with the box, so
            // no orphan caption is left.
            ControlBindings.AddActionPropertyBinding(_writingMode, viewModel, x => x.ShowWritingMode,
                (control, show) => control.Visible = _writingModeLabel.Visible = show);
            // The cipher is shown through its ToString text, and this display is one-way only. It
            // changes only through the Change encryption command.
            ControlBindings.AddActionPropertyBinding(_encryptionCipher, viewModel, x => x.EncryptionCipher,
                (control, cipher) => control.Text = cipher.ToString());
            ControlBindings.AddCommandBinding(_changeEncryption, viewModel.ChangeEncryptionCommand);
            ControlBindings.AddCommandBinding(_changeEncryptionPassword, viewModel.ChangeEncryptionPasswordCommand);
            ControlBindings.AddCommandBinding(_changeServerStorage, viewModel.ChangeServerStorageCommand);
            ControlBindings.AddCommandBinding(_apply, viewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand);
        }

        private void DirectoryEditorView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // The writing mode items stay until the next binding, which clears them first.
            ControlBindings.Clear();
        }
    }
}
