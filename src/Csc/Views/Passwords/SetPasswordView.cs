/*
 * Builds the set-password dialog in code and binds it to a SetPasswordDialogViewModel whenever the
 * base view raises ViewModelBinding. Four captioned boxes stack in a one-column table above a
 * footer whose OK and Cancel buttons become the dialog's accept and cancel buttons. Each box is
 * bound two-way to the Value of its own field on the view model, and unbinding clears all bindings
 * at once.
 */
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Csc.Views.Passwords
{
    /// <summary>
    /// The view of <see cref="SetPasswordDialogViewModel"/>: the existing password (shown only
    /// where it applies), the new password twice, the hint, OK and Cancel.
    /// </summary>
    public class SetPasswordView : CscXtraView, IDialogView
    {
        private readonly CscTextBox _existingPass;
        private readonly CscTextBox _pass1;
        private readonly CscTextBox _pass2;
        private readonly CscTextBox _hint;
        private readonly DialogViewFooterControl _footer;

        public SetPasswordView()
        {
            ViewModelType = typeof(SetPasswordDialogViewModel);
            _existingPass = CreateBox("_existingPass", Csc.Properties.Resources.SetPasswordView_ExistingPassword, true);
            _pass1 = CreateBox("_pass1", Csc.Properties.Resources.SetPasswordView_NewPassword, true);
            _pass2 = CreateBox("_pass2", Csc.Properties.Resources.SetPasswordView_ConfirmPassword, true);
            // The hint is the only box shown in plain text.
            _hint = CreateBox("_hint", Csc.Properties.Resources.SetPasswordView_Hint, false);
            var table = new CscTableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, AutoSize = true, Padding = new Padding(10) };
            table.Controls.Add(_existingPass);
            table.Controls.Add(_pass1);
            table.Controls.Add(_pass2);
            table.Controls.Add(_hint);
            _footer = new DialogViewFooterControl { Dock = DockStyle.Bottom };
            Controls.Add(table);
            Controls.Add(_footer);
            // The footer is added after the table, so it is docked to the bottom first and the
            // table fills the rest.
            Size = new System.Drawing.Size(420, 260);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
        }

        public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

        public IButtonControl AcceptButton => _footer.OkButton;

        public IButtonControl CancelButton => _footer.CancelButton;

        /// <summary>
        /// Masking is chosen per box, so only the password fields show system password characters.
        /// </summary>
        private static CscTextBox CreateBox(string name, string caption, bool isPassword)
        {
            var box = new CscTextBox { Name = name, Caption = caption, Dock = DockStyle.Top };
            box.TextEdit.Properties.UseSystemPasswordChar = isPassword;
            return box;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            // Throws if the view model is not the type set in ViewModelType.
            var viewModel = (SetPasswordDialogViewModel)ViewModel;
            ControlBindings.AddBinding(_existingPass.TextEdit, x => x.EditValue, viewModel.ExistingPass, x => x.Value);
            // The existing-password box shows only while ExistingPass is applicable, and it
            // follows changes to that flag.
            ControlBindings.AddOneWayBinding(_existingPass, x => x.Visible, viewModel.ExistingPass, x => x.IsApplicable);
            ControlBindings.AddBinding(_pass1.TextEdit, x => x.EditValue, viewModel.Pass1, x => x.Value);
            ControlBindings.AddBinding(_pass2.TextEdit, x => x.EditValue, viewModel.Pass2, x => x.Value);
            ControlBindings.AddBinding(_hint.TextEdit, x => x.EditValue, viewModel.Hint, x => x.Value);
            // OK and Cancel run the view model's commands through the same set of bindings.
            ControlBindings.AddCommandBinding(_footer.OkButton, viewModel.OkCommand);
            ControlBindings.AddCommandBinding(_footer.CancelButton, viewModel.CancelCommand);
        }
    }
}
