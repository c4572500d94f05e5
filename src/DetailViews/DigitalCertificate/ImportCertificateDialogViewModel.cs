/*
 * Lets the user pick a certificate file and a private key file, and checks the pair before
 * closing. Each file's path and bytes go into the caller's Cert as soon as it is chosen. When a
 * key file is chosen, it is probed once without a password, and the otherFormat result decides
 * whether the Password field applies and is required. OK repeats the key check, this time with the
 * password when it applies, and then checks the certificate. Pass is stored only when every check
 * passes. Because paths and bytes are written during selection, cancelling does not undo them.
 */
using System;
using System.Drawing;
using System.IO;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Properties;
using CentralServer;
using System.Windows.Forms;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.DigitalCertificate
{
    public class ImportCertificateDialogViewModel : DialogViewModel
    {
        /// <summary>
        /// Shared with the caller. File paths and bytes are written at selection time; Pass is
        /// written only on a successful OK.
        /// </summary>
        private readonly Cert _cert;

        public ImportCertificateDialogViewModel(Cert cert)
        {
            _cert = cert;
            Caption = Resources.ImportDigitalCertificateDialogViewModel_Caption;

            // Both labels start with "no file selected" text. The rules below test the Cert paths,
            // not this text.
            CertificateFile = new ObjectImageTextProperty(null) {Value = Csc.Properties.Resources.ImportCertificateDialogViewModel_No_file_selected};
            KeyFile = new ObjectImageTextProperty(null) {Value = Csc.Properties.Resources.ImportCertificateDialogViewModel_No_file_selected};
            Password = new BaseProperty<string>(null);
            RegisterSubModel(() => CertificateFile);
            RegisterSubModel(() => KeyFile);
            RegisterSubModel(() => Password);

            LoadCertificateFileCommand = new HardCommand(ExecuteLoadCertificateFileCommand, CanExecuteLoadCertificateFileCommand);
            LoadPrimaryKeyFileCommand = new HardCommand(ExecuteLoadPrimaryKeyFileCommand, CanExecuteLoadPrimaryKeyFileCommand);
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            // The rule checks _cert.CertificateFile rather than the label, so it passes only once
            // a path is held in the Cert.
            CertificateFile.AddValidationRule(
                () => CertificateFile.Text,
                () => this,
                x => _cert.CertificateFile != null,
                x => Csc.Properties.Resources.ImportCertificateDialogViewModel_Certificate_file_is_not_selected);

            // Same pattern as the certificate rule, keyed on the private key path held in _cert.
            KeyFile.AddValidationRule(
                () => KeyFile.Text,
                () => this,
                x => _cert.PivateKeyFile != null,
                x => Csc.Properties.Resources.ImportCertificateDialogViewModel_Key_file_is_not_selected);

            Password.AddValidationRule(
                () => Password.Value,
                () => this,
                x => !Password.IsApplicable || !string.IsNullOrEmpty(Password.GetValue(null)),
                x => Csc.Properties.Resources.ImportCertificateDialogViewModel_Key_file_requires_a_password);

            // Starts not applicable; it turns on only after a chosen key file reports otherFormat.
            Password.IsApplicable = false;
        }

        public ICommand CancelCommand { get; private set; }
        public ImageTextProperty CertificateFile { get; private set; }

        public override Bitmap IconBitmap
        {
            get { return Images.icon_32_digital_certificate; }
        }

        public ImageTextProperty KeyFile { get; private set; }

        public ICommand LoadCertificateFileCommand { get; private set; }

        public ICommand LoadPrimaryKeyFileCommand { get; private set; }

        public ICommand OkCommand { get; private set; }

        public BaseProperty<string> Password { get; private set; }

        public bool CanExecuteLoadCertificateFileCommand()
        {
            return true;
        }

        public bool CanExecuteLoadPrimaryKeyFileCommand()
        {
            return true;
        }

        public void ExecuteLoadCertificateFileCommand()
        {
            var lastSelectedFileName = _cert.CertificateFile;
            // Opens in the folder of the previously chosen certificate, or in the user's Personal
            // folder when none has been chosen.
            var openFileDialog = new OpenFileDialog
            {
                Title = Csc.Properties.Resources.ImportCertificateDialogViewModel_Select_certificate_file,
                InitialDirectory = lastSelectedFileName == null ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : Path.GetDirectoryName(lastSelectedFileName),
                Filter = Csc.Properties.Resources.ImportCertificateDialogViewModel_All_files_Filter,
                FilterIndex = 1
            };

            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var fileName = openFileDialog.FileName;
            _cert.CertificateFile = fileName;
            // The whole file is read into memory. Exceptions from reading it are not caught in
            // this method.
            _cert.Certificate = File.ReadAllBytes(fileName);
            CertificateFile.Value = _cert.CertificateFile != null ? Path.GetFileName(_cert.CertificateFile) : Csc.Properties.Resources.ImportCertificateDialogViewModel_No_file_selected;
        }

        public void ExecuteLoadPrimaryKeyFileCommand()
        {
            var lastSelectedFileName = _cert.PivateKeyFile;
            // Mirrors the certificate picker, but starts from the previously chosen key file's
            // folder.
            var openFileDialog = new OpenFileDialog
            {
                Title = Csc.Properties.Resources.ImportCertificateDialogViewModel_Select_private_key_file,
                InitialDirectory = lastSelectedFileName == null ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : Path.GetDirectoryName(lastSelectedFileName),
                Filter = Csc.Properties.Resources.ImportCertificateDialogViewModel_All_files_Filter,
                FilterIndex = 1
            };

            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var fileName = openFileDialog.FileName;
            _cert.PivateKeyFile = fileName;
            _cert.PivateKey = File.ReadAllBytes(fileName);
            KeyFile.Value = _cert.PivateKeyFile != null ? Path.GetFileName(_cert.PivateKeyFile) : Csc.Properties.Resources.ImportCertificateDialogViewModel_No_file_selected;
            // The key bytes are probed without a password. If ValidatePrivateKey reports
            // otherFormat, Password becomes applicable and its rule then demands a value;
            // UpdateState refreshes the field. A later key file that does not report otherFormat
            // switches it back off.
            if (_cert.PivateKey != null)
            {
                bool otherFormat;
                CertificateHelper.ValidatePrivateKey(new HttpsCertificate {PrivateKey = _cert.PivateKey}, out otherFormat);
                Password.IsApplicable = otherFormat;
                Password.UpdateState();
            }
            else
            {
                Password.IsApplicable = false;
                Password.UpdateState();
            }
        }

        protected virtual bool CanExecuteOkCommand()
        {
            return true;
        }

        protected virtual void ExecuteCancelCommand()
        {
            Close(false);
        }

        protected virtual void ExecuteOkCommand()
        {
            // Stops here if a file is missing or a required password is empty.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            try
            {
                // A temporary HttpsCertificate carries the bytes and, when applicable, the
                // password, so the checks do not write to _cert.
                var httpsCertificate = new HttpsCertificate {Certificate = _cert.Certificate, PrivateKey = _cert.PivateKey};
                if (Password.IsApplicable)
                {
                    httpsCertificate.Password = Password.GetValue(null);
                }
                bool hasOtherFormat;
                var keyValidated = CertificateHelper.ValidatePrivateKey(httpsCertificate, out hasOtherFormat);
                // If otherFormat is still reported at this point, it is treated as an error. The
                // catch below turns the exception into an exception dialog and keeps the dialog
                // open.
                if (hasOtherFormat)
                {
                    throw new InvalidOperationException();
                }

                // A false key result gets one of two messages, depending on whether a password was
                // used. Either way the dialog stays open for another try.
                if (!keyValidated)
                {
                    if (Password.IsApplicable)
                    {
                        DialogUtils.ShowError(Csc.Properties.Resources.ImportCertificateDialogViewModel_Invalid_password_or_private_key_file);
                    }
                    else
                    {
                        DialogUtils.ShowError(Csc.Properties.Resources.ImportCertificateDialogViewModel_Private_key_validation_failed);
                    }
                    return;
                }

                // The certificate is checked only after the key has passed.
                if (!CertificateHelper.ValidateCertificate(httpsCertificate))
                {
                    DialogUtils.ShowError(Csc.Properties.Resources.ImportCertificateDialogViewModel_Certificate_validation_failed);
                    return;
                }

                // Pass is set only after both checks succeed, and is null when no password
                // applies.
                _cert.Pass = Password.IsApplicable ? Password.GetValue(null) : null;
            }
            catch (Exception ex)
            {
                DialogUtils.ShowExceptionDialog(ex);
                return;
            }

            Close(true);
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }
    }
}
