/*
 * Shows the security token entry for UserSecurityTokenInputViewModel and builds its controls in
 * code instead of through a designer. The token box masks its input and is bound two-way to
 * TokenText, while OK and Cancel run the view model's commands. The bindings are added when a view
 * model is bound and are cleared when it is unbound. The dialog host gets these two buttons as its
 * accept and cancel buttons.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// The security token entry of <see cref="UserSecurityTokenInputViewModel"/>: a caption, the
    /// token box and OK/Cancel.
    /// </summary>
    public class UserSecurityTokenInputView : CscXtraView, IDialogView
    {
        private readonly CscLabel _tokenCaption;
        private readonly CscTextEdit _token;
        private readonly CscSimpleButton _okButton;
        private readonly CscSimpleButton _cancelButton;

        public UserSecurityTokenInputView()
        {
            // Layout is suspended while the children are added and docked, then resumed with one
            // pass at the end.
            SuspendLayout();
            _tokenCaption = new CscLabel { Name = "_tokenCaption", Dock = DockStyle.Top, Text = Properties.Resources.UserSecurityTokenInputViewModel_TokenCaption };
            _token = new CscTextEdit { Name = "_token", Dock = DockStyle.Top };
            // The token is masked like a password.
            _token.Properties.UseSystemPasswordChar = true;
            _okButton = new CscSimpleButton { Name = "_okButton", Text = "OK" };
            _cancelButton = new CscSimpleButton { Name = "_cancelButton", Text = "Cancel" };
            // The panel flows right to left, so Cancel, added first, ends up at the far right with
            // OK to its left.
            var buttons = new FlowLayoutPanel
            {
                Name = "_buttons",
                Dock = DockStyle.Bottom,
                FlowDirection = FlowDirection.RightToLeft,
                AutoSize = true
            };
            buttons.Controls.Add(_cancelButton);
            buttons.Controls.Add(_okButton);
            // Docking is laid out from the last-added control backwards, so the caption is placed
            // at the top first and the token goes under it. The button strip, docked at the
            // bottom, is placed last.
            Controls.Add(buttons);
            Controls.Add(_token);
            Controls.Add(_tokenCaption);
            // Tab goes from the token to OK and Cancel.
            (_token.TabIndex, buttons.TabIndex, _okButton.TabIndex, _cancelButton.TabIndex) = (0, 1, 0, 1);
            Padding = new Padding(12);
            Name = "UserSecurityTokenInputView";
            Size = new System.Drawing.Size(360, 120);
            ResumeLayout(false);
            PerformLayout();

            ViewModelType = typeof(UserSecurityTokenInputViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        IDialogViewModel IDialogView.DialogViewModel
        {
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

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (UserSecurityTokenInputViewModel)ViewModel;
            // Two-way: typing updates TokenText, and a TokenText set by the view model shows in
            // the box.
            ControlBindings.AddBinding(_token, x => x.EditValue, viewModel, x => x.TokenText);
            ControlBindings.AddCommandBinding(_okButton, viewModel.OkCommand, BindingOptions.UpdateOnNotification);
            ControlBindings.AddCommandBinding(_cancelButton, viewModel.CancelCommand, BindingOptions.UpdateOnNotification);
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes the token and command bindings, so a later view model does not receive input
            // meant for the previous one.
            ControlBindings.Clear();
        }
    }
}
