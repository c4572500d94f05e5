/*
 * Builds a new certificate from a common name and an expiry date, then stores its certificate and
 * private key in the Cert given to the constructor. The constructor registers the two validation
 * rules before setting defaults. The OK handler validates first, then generates and checks the
 * certificate. The shared Cert is written only after generation and both checks succeed, so any
 * failure leaves it untouched and the dialog open.
 */
using System;
using System.Drawing;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.DigitalCertificate
{
    public class CreateCertificateDialogViewModel : DialogViewModel
    {
        /// <summary>
        /// Caller-owned Cert that receives the generated certificate and key. It is changed only
        /// when OK succeeds.
        /// </summary>
        private readonly Cert _cert;
        private string _commonName;
        private DateTime _expiratioDate;

        public CreateCertificateDialogViewModel(Cert cert)
        {
            _cert = cert;
            Caption = Resources.GenerateDigitalCertificateDialogViewModel_Caption;

            AddValidationRule(
                () => CommonName,
                () => this,
                x => !string.IsNullOrWhiteSpace(CommonName),
                x => Garvanex.Shell.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat);

            AddValidationRule(
                () => ExpiratioDate,
                () => this,
                x => ExpiratioDate.Date > DateTime.Now.Date,
                x => Garvanex.Shell.Properties.Resources.GenericValidation_Field_NotValid_ErrorFormat);

            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            // These defaults are set after the rules are registered. The default expiry of two
            // years ahead meets the date rule.
            CommonName = "*.mydomain.com";
            ExpiratioDate = DateTime.Now.AddYears(2);
        }

        public ICommand CancelCommand { get; }

        public string CommonName
        {
            get { return _commonName; }
            set { SetProperty2(ref _commonName, value, "CommonName"); }
        }

        public DateTime ExpiratioDate
        {
            get { return _expiratioDate; }
            set { SetProperty2(ref _expiratioDate, value, "ExpiratioDate"); }
        }

        public override Bitmap IconBitmap
        {
            get { return Images.icon_32_digital_certificate; }
        }

        public ICommand OkCommand { get; }

        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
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
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            var cert = new CentralServer.HttpsCertificate();
            try
            {
                // The lifetime is the whole days between now and the expiry. For example, an
                // expiry 730 days and 5 hours ahead gives 730. The return values of both checks
                // and the otherFormat flag are not used here; only an exception from these calls
                // stops the save.
                CentralServer.CertificateHelper.MakeCertificate(CommonName, (ExpiratioDate - DateTime.Now).Days, cert);
                CentralServer.CertificateHelper.ValidateCertificate(cert);
                bool otherFormat;
                CentralServer.CertificateHelper.ValidatePrivateKey(cert, out otherFormat);
            }
            catch (Exception ex)
            {
                DialogUtils.ShowExceptionDialog(ex);
                return;
            }

            _cert.PivateKey = cert.PrivateKey;
            _cert.Certificate = cert.Certificate;
            // Pass is overwritten with null, so no earlier password stays paired with the newly
            // generated key.
            _cert.Pass = null;
            Close(true);
        }
    }
}
