/*
 * Lays out two file pickers and a password box in a one-column table above a dialog footer. It
 * exposes the footer's OK and Cancel buttons through IDialogView so a hosting dialog can use them
 * as its accept and cancel buttons. Binding registers the error display helpers, shows each chosen
 * file's name one way, wires each picker button to its load command, and binds the password two
 * ways, with its enabled state following IsApplicable. Unbinding clears all bindings.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.DigitalCertificate
{
    /// <summary>
    /// The view of <see cref="ImportCertificateDialogViewModel"/>: the certificate file and the
    /// private key file, each shown by name with a button that picks it, the key's password
    /// (enabled only when the key needs one), OK and Cancel.
    /// </summary>
    public class ImportCertificateView : CscXtraView, IDialogView
    {
        /// <summary>
        /// The file boxes are read-only, so their text changes only through the load commands.
        /// </summary>
        private readonly CscIconEditBox _certificateFile;
        private readonly CscIconEditBox _keyFile;
        private readonly CscTextBox _password;
        private readonly DialogViewFooterControl _footer;

        public ImportCertificateView()
        {
            ViewModelType = typeof(ImportCertificateDialogViewModel);
            _certificateFile = CreateFileBox("_certificateFile", "Certificate file");
            _keyFile = CreateFileBox("_keyFile", "Private key file");
            _password = new CscTextBox { Name = "_password", Caption = "Password", Dock = DockStyle.Top };
            // Masks the typed password characters.
            _password.TextEdit.Properties.UseSystemPasswordChar = true;
            var table = new CscTableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, AutoSize = true, Padding = new Padding(10) };
            table.Controls.Add(_certificateFile);
            table.Controls.Add(_keyFile);
            table.Controls.Add(_password);
            _footer = new DialogViewFooterControl { Dock = DockStyle.Bottom };
            Controls.Add(table);
            Controls.Add(_footer);
            Size = new System.Drawing.Size(420, 260);
            ViewModelBinding += ImportCertificateView_ViewModelBinding;
            ViewModelUnbinding += ImportCertificateView_ViewModelUnbinding;
        }

        #region IDialogView Members

        /// <summary>
        /// Null when the bound view model is not an IDialogViewModel, because as is used rather
        /// than a cast.
        /// </summary>
        public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

        public IButtonControl AcceptButton => _footer.OkButton;

        public IButtonControl CancelButton => _footer.CancelButton;

        #endregion

        /// <summary>
        /// Shared builder for both file rows: a captioned, read-only text with its button made
        /// visible.
        /// </summary>
        private static CscIconEditBox CreateFileBox(string name, string caption)
        {
            var box = new CscIconEditBox { Name = name, Caption = caption, Dock = DockStyle.Top, IsButtonVisible = true };
            box.IconTextEditProperties.ReadOnly = true;
            return box;
        }

        private void ImportCertificateView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (ImportCertificateDialogViewModel)ViewModel;
            // Both helpers take the view model itself as their data source, not the sub-objects
            // bound below.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });

            // Bound to the Text of the CertificateFile sub-object rather than to a property of the
            // view model itself, and one way only since the box is read-only.
            ControlBindings.AddOneWayBinding(_certificateFile.CscIconTextEditButton.IconTextEdit, x => x.Text, viewModel.CertificateFile, x => x.Text);
            ControlBindings.AddCommandBinding(_certificateFile.CscIconTextEditButton.SimpleButton, viewModel.LoadCertificateFileCommand);
            ControlBindings.AddOneWayBinding(_keyFile.CscIconTextEditButton.IconTextEdit, x => x.Text, viewModel.KeyFile, x => x.Text);
            ControlBindings.AddCommandBinding(_keyFile.CscIconTextEditButton.SimpleButton, viewModel.LoadPrimaryKeyFileCommand);

            // Typed text goes to Password.Value.
            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, viewModel.Password, x => x.Value);
            ControlBindings.AddOneWayBinding(_password, x => x.Enabled, viewModel.Password, x => x.IsApplicable);

            // Both footer buttons pass BindingOptions.OnEnabledChanged, unlike the picker buttons
            // above.
            ControlBindings.AddCommandBinding(_footer.OkButton, viewModel.OkCommand, BindingOptions.OnEnabledChanged);
            ControlBindings.AddCommandBinding(_footer.CancelButton, viewModel.CancelCommand, BindingOptions.OnEnabledChanged);
        }

        private void ImportCertificateView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }
    }
}
