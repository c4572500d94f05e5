/*
 * Builds the password entry dialog in code and binds it to an EnterPasswordDialogViewModel when
 * the base view raises ViewModelBinding. The masked password box and the hint label stack in a
 * one-column table above the footer. The footer's OK and Cancel buttons serve as the dialog's
 * accept and cancel buttons, and unbinding clears every binding.
 */
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Csc.Views.Passwords
{
    /// <summary>
    /// The view of <see cref="EnterPasswordDialogViewModel"/>: the password, the hint under it
    /// (when there is one), OK and Cancel.
    /// </summary>
    public class EnterPasswordView : CscXtraView, IDialogView
    {
        private readonly CscTextBox _pass;
        private readonly CscLabel _hint;
        private readonly DialogViewFooterControl _footer;

        public EnterPasswordView()
        {
            ViewModelType = typeof(EnterPasswordDialogViewModel);
            _pass = new CscTextBox { Name = "_pass", Caption = Csc.Properties.Resources.EnterPasswordView_Password, Dock = DockStyle.Top };
            _pass.TextEdit.Properties.UseSystemPasswordChar = true;
            // Grows vertically, so a long hint wraps instead of being cut off.
            _hint = new CscLabel { Name = "_hint", Dock = DockStyle.Top, AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical };
            var table = new CscTableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, AutoSize = true, Padding = new Padding(10) };
            table.Controls.Add(_pass);
            table.Controls.Add(_hint);
            _footer = new DialogViewFooterControl { Dock = DockStyle.Bottom };
            Controls.Add(table);
            Controls.Add(_footer);
            Size = new System.Drawing.Size(400, 170);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
        }

        public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

        public IButtonControl AcceptButton => _footer.OkButton;

        public IButtonControl CancelButton => _footer.CancelButton;

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            // The cast expects the type set in ViewModelType; any other view model throws here.
            var viewModel = (EnterPasswordDialogViewModel)ViewModel;
            // Two-way binding: typing updates Pass.Value, and changes to that value refresh the
            // box.
            ControlBindings.AddBinding(_pass.TextEdit, x => x.EditValue, viewModel.Pass, x => x.Value);
            // One-way binding with a conversion: an empty hint gives empty text, and any other
            // hint is inserted into the resource format.
            ControlBindings.AddOneWayBinding(_hint, x => x.Text, viewModel, x => x.Hint,
                x => string.IsNullOrEmpty(x) ? string.Empty : string.Format(Csc.Properties.Resources.EnterPasswordView_HintFormat, x));
            ControlBindings.AddCommandBinding(_footer.OkButton, viewModel.OkCommand);
            ControlBindings.AddCommandBinding(_footer.CancelButton, viewModel.CancelCommand);
        }
    }
}
