/*
 * Dialog content for a cloud connection: a read-only server field, editable name and user fields,
 * and OK and Cancel buttons. The constructor builds the layout, sets the tab order and hooks
 * binding and unbinding. The IDialogView members give a dialog host the view model and the two
 * buttons.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// The fields of <see cref="CloudConnectionViewModel"/>: the server (read only), name and user, with OK/Cancel.
    /// </summary>
    public class CloudConnectionView : CscXtraView, IDialogView
    {
        private readonly CscTextEdit _name;
        private readonly CscTextEdit _server;
        private readonly CscTextEdit _user;
        private readonly CscSimpleButton _okButton;
        private readonly CscSimpleButton _cancelButton;

        public CloudConnectionView()
        {
            SuspendLayout();
            _okButton = new CscSimpleButton { Name = "_okButton", Text = "OK" };
            _cancelButton = new CscSimpleButton { Name = "_cancelButton", Text = "Cancel" };
            // With right-to-left flow, Cancel, added first, sits at the right edge and OK sits to
            // its left.
            var buttons = new FlowLayoutPanel { Name = "_buttons", Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(_cancelButton);
            buttons.Controls.Add(_okButton);
            Controls.Add(buttons);
            // Added bottom-up because later top-docked controls stack above earlier ones, so the
            // server field shows first, then name, then user.
            _user = AddField("_user", Properties.Resources.Caption_User);
            _name = AddField("_name", Properties.Resources.TableColumn_Name);
            _server = AddField("_server", Properties.Resources.TableColumn_Server);
            // Tab goes as the fields stand (top down), then OK and Cancel.
            (_server.TabIndex, _name.TabIndex, _user.TabIndex, buttons.TabIndex, _okButton.TabIndex, _cancelButton.TabIndex) = (0, 1, 2, 3, 0, 1);
            // The server field is read-only and bound one way, so the user never changes
            // ServerName here.
            _server.Properties.ReadOnly = true;
            Padding = new Padding(12);
            Name = "CloudConnectionView";
            Size = new System.Drawing.Size(380, 200);
            ResumeLayout(false);
            PerformLayout();

            ViewModelType = typeof(CloudConnectionViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += (s, e) => ControlBindings.Clear();
        }

        IDialogViewModel IDialogView.DialogViewModel
        {
            // Returns null when the bound view model does not implement IDialogViewModel.
            get { return ViewModel as IDialogViewModel; }
        }

        IButtonControl IDialogView.AcceptButton
        {
            get { return _okButton; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return _cancelButton; }
        }

        /// <summary>
        /// A caption above a text box, both docked on top (added in reverse order of display).
        /// </summary>
        private CscTextEdit AddField(string name, string caption)
        {
            var edit = new CscTextEdit { Name = name, Dock = DockStyle.Top };
            Controls.Add(edit);
            // Each caption's name is the field's name plus "Caption", for example "_userCaption".
            Controls.Add(new CscLabel { Name = name + "Caption", Text = caption, Dock = DockStyle.Top });
            return edit;
        }

        /// <summary>
        /// Name and user are bound two-way, while the server only displays ServerName.
        /// </summary>
        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (CloudConnectionViewModel)ViewModel;
            ControlBindings.AddBinding(_name, x => x.EditValue, viewModel, x => x.Name);
            ControlBindings.AddOneWayBinding(_server, x => x.EditValue, viewModel, x => x.ServerName);
            ControlBindings.AddBinding(_user, x => x.EditValue, viewModel, x => x.User);
            ControlBindings.AddCommandBinding(_okButton, viewModel.OkCommand, BindingOptions.UpdateOnNotification);
            ControlBindings.AddCommandBinding(_cancelButton, viewModel.CancelCommand, BindingOptions.UpdateOnNotification);
        }
    }
}
