/*
 * Edits the camera settings held by a CamioCamerasEditorViewModel, laid out as captioned rows in a
 * two-column table that ends with the Apply and Cancel buttons. The box and channel fields are
 * display-only and change through their select commands. The password fields are enabled only
 * while Set password is checked. The whole view is hidden while the view model has no item.
 * Clicking Apply first clears the active control, and then the bound ApplyCommand runs. The
 * bindings are cleared when the view model is detached.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
    /// <summary>
    /// Editor of the cameras selected in the camera table: the box the camera belongs to, the
    /// channel it is linked to, and the credentials used to reach it (password set twice), with
    /// Apply and Cancel. Shown only while cameras are selected. Bound to a
    /// <see cref="CamioCamerasEditorViewModel"/>.
    /// </summary>
    public class CamioCamerasEditorView : CscXtraView
    {
        private readonly TableLayoutPanel _table;
        private readonly ButtonEdit _box;
        private readonly SimpleButton _selectCamioBox;
        private readonly ButtonEdit _channel;
        private readonly SimpleButton _selectChannel;
        private readonly TextEdit _username;
        private readonly CheckEdit _isSetPassword;
        private readonly TextEdit _password;
        private readonly TextEdit _password2;
        private readonly SimpleButton _apply;
        private readonly SimpleButton _cancel;

        public CamioCamerasEditorView()
        {
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            _box = new ButtonEdit { Name = "_box" };
            // The box name is display-only and is changed through the Select box button.
            _box.Properties.ReadOnly = true;
            _selectCamioBox = new SimpleButton { Name = "_selectCamioBox", Text = "Select box..." };
            _channel = new ButtonEdit { Name = "_channel" };
            // The channel is display-only and is changed through the Select channel button.
            _channel.Properties.ReadOnly = true;
            _selectChannel = new SimpleButton { Name = "_selectChannel", Text = "Select channel..." };
            _username = new TextEdit { Name = "_username" };
            _isSetPassword = new CheckEdit { Name = "_isSetPassword", Text = "Set password" };
            _password = new TextEdit { Name = "_password" };
            // Both password fields mask their input with the system password character.
            _password.Properties.UseSystemPasswordChar = true;
            _password2 = new TextEdit { Name = "_password2" };
            _password2.Properties.UseSystemPasswordChar = true;
            _apply = new SimpleButton { Name = "_apply", Text = "Apply" };
            _cancel = new SimpleButton { Name = "_cancel", Text = "Cancel" };

            SuspendLayout();
            AddRow("Box", _box);
            AddRow(string.Empty, _selectCamioBox);
            AddRow("Channel", _channel);
            AddRow(string.Empty, _selectChannel);
            AddRow("User name", _username);
            AddRow(string.Empty, _isSetPassword);
            AddRow("Password", _password);
            AddRow("Confirm password", _password2);
            // The panel lays out right to left, so Cancel, added first, sits at the right edge and
            // Apply sits to its left.
            var buttons = new FlowLayoutPanel { Name = "_buttons", AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_apply);
            AddRow(string.Empty, buttons);
            Controls.Add(_table);
            Name = "CamioCamerasEditorView";
            ResumeLayout(false);

            ViewModelType = typeof(CamioCamerasEditorViewModel);
            ViewModelBinding += CamioCamerasEditorView_ViewModelBinding;
            ViewModelUnbinding += CamioCamerasEditorView_ViewModelUnbinding;

            // Taking the focus off the current editor commits its value before Apply runs.
            _apply.Click += (s, e) => ActiveControl = null;
        }

        /// <summary>
        /// Adds a caption and editor as a new auto-sized row, at the index held by RowCount before
        /// the increment.
        /// </summary>
        private void AddRow(string caption, Control editor)
        {
            var row = _table.RowCount++;
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            editor.Dock = DockStyle.Fill;
            _table.Controls.Add(editor, 1, row);
        }

        private void CamioCamerasEditorView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (CamioCamerasEditorViewModel)ViewModel;

            ControlBindings.AddActionPropertyBinding(_box, viewModel, x => x.BoxName,
                (control, name) => control.Text = name);
            ControlBindings.AddCommandBinding(_selectCamioBox, viewModel.SelectCamioBoxCommand);
            // A null or zero ChannelId shows None. Any other id is shown through the resource
            // display name formatter.
            ControlBindings.AddActionPropertyBinding(_channel, viewModel, x => x.ChannelId,
                (control, id) => control.Text = id.HasValue && id.Value != 0
                    ? id.Value.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                    : Resources.None);
            ControlBindings.AddCommandBinding(_selectChannel, viewModel.SelectChannelCommand);

            ControlBindings.AddBinding(_username, x => x.EditValue, viewModel, x => x.Username,
                x => x, x => x as string);
            ControlBindings.AddBinding(_isSetPassword, x => x.Checked, viewModel, x => x.IsSetPassword);
            ControlBindings.AddBinding(_password, x => x.EditValue, viewModel, x => x.Password,
                x => x, x => x as string);
            ControlBindings.AddBinding(_password2, x => x.EditValue, viewModel, x => x.Password2,
                x => x, x => x as string);
            // The password boxes are usable only while a new password is to be set.
            ControlBindings.AddActionPropertyBinding(this, viewModel, x => x.IsSetPassword,
                (view, set) => view._password.Enabled = view._password2.Enabled = set);
            // The editor is hidden whenever HasItem is false.
            ControlBindings.AddActionPropertyBinding(this, viewModel, x => x.HasItem,
                (view, hasItem) => view.Visible = hasItem);

            // Apply and Cancel run the view model's commands. The focus change on Apply is handled
            // in the constructor.
            ControlBindings.AddCommandBinding(_apply, viewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand);
        }

        private void CamioCamerasEditorView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Drops every binding added in the binding handler.
            ControlBindings.Clear();
        }
    }
}
