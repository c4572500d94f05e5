/*
 * Holds the state behind the certificate detail page for one HttpsCertificate resource. Load reads
 * the resource, fills Info with a text dump of the certificate, and sets _certMessage when there
 * is no certificate or it fails validation. The generate and import commands each open a dialog
 * that fills a Cert; on success, UpdateCert copies the certificate, key and password onto the same
 * resource and recomputes Info and _certMessage. Save writes back only the title; certificate
 * changes are already on the resource object. Load must run before either command, because both
 * use _resource.
 */
using System.ComponentModel.DataAnnotations;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.DetailViews.DigitalCertificate
{
    public class DigitalCertificateDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// The last certificate produced by a dialog; it is marked for change tracking, so
        /// generating or importing counts as an edit.
        /// </summary>
        [TrackChanges]
        private Cert _cert;

        /// <summary>
        /// Null means the certificate is acceptable; otherwise it holds the error text reported by
        /// the validation rule below.
        /// </summary>
        private string _certMessage;
        private HttpsCertificate _resource;
        private string _title;

        public DigitalCertificateDetailViewModel()
        {
            GenerateCertificateCommand = new HardCommand(ExecuteGenerateCertificateCommand);
            ImportCertificateCommand = new HardCommand(ExecuteImportCertificateCommand);

            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                severity: ValidationSeverity.Error);

            // The rule passes only while _certMessage is null, and its message is _certMessage
            // itself.
            AddValidationRule(() => this, x => _certMessage == null, x => _certMessage);
        }

        public ICommand GenerateCertificateCommand { get; }
        public ICommand ImportCertificateCommand { get; }

        [NotifyPropertyChanged(false)]
        public string Info { get; private set; }

        private object Fake { get; set; }

        /// <summary>
        /// Trace for a new resource with no certificate: info is null, so Info becomes "No
        /// certificate" and _certMessage "No certificate is loaded". Validation then fails, but the
        /// message is already set, so it is kept.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (HttpsCertificate)resource;
            _title = _resource.Title;
            try
            {
                var info = CertificateHelper.GetCertificateInfo(_resource);
                // The dump uses bare line feeds; converting them to the platform newline makes the
                // memo box break lines correctly.
                Info = info?.Dump.Replace("\n", System.Environment.NewLine);
                if (Info == null)
                {
                    Info = _resource.IsNew() ? "No certificate" : "Failed to load certificate";
                    _certMessage = _resource.IsNew() ? "No certificate is loaded" : "Invalid certificate";
                }
                // This only sets a message when none was set above, so the more specific text from
                // the null-info branch wins.
                if (!CertificateHelper.ValidateCertificate(_resource) && _certMessage == null)
                    _certMessage = "Invalid certificate";
            }
            catch
            {
                Info = _resource.IsNew() ? "No certificate" : "Failed to load certificate";
                _certMessage = _resource.IsNew() ? "No certificate is loaded" : "Invalid certificate";
            }

            // Resetting after the fields are filled makes the loaded state the baseline, so
            // loading alone never counts as a change.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Only the title is copied; the certificate, key and password were already written to the
        /// shared resource object by UpdateCert.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var doc = (HttpsCertificate)resource;

            doc.Title = _title;
        }

        [TrackChanges]
        public string Title
        {
            get { return _title; }
            [UsedImplicitly]
            set { SetProperty2(ref _title, value, nameof(Title)); }
        }

        private void ExecuteGenerateCertificateCommand()
        {
            var cert = new Cert();

            var result = DialogUtils.ShowDialogView(new CreateCertificateView()
            {
                ViewModel = new CreateCertificateDialogViewModel(cert),
            });

            // A cancelled or failed dialog leaves the resource, Info and _certMessage untouched.
            if (!result.IsSuccess)
                return;

            _cert = cert;
            UpdateCert();

            UpdateState();
        }

        private void ExecuteImportCertificateCommand()
        {
            var cert = new Cert();
            var result = DialogUtils.ShowDialogView(new ImportCertificateView()
            {
                ViewModel = new ImportCertificateDialogViewModel(cert),
            });

            if (!result.IsSuccess)
                return;

            _cert = cert;
            _resource.ResetCertificate();
            _resource.Certificate = _cert.Certificate;
            _resource.PrivateKey = _cert.PivateKey;
            UpdateCert();
            UpdateState();
        }

        /// <summary>
        /// Replaces the resource's certificate data with the current Cert, then rebuilds Info and
        /// the validation message. A null Pass clears any stored password rather than keeping the
        /// old one.
        /// </summary>
        void UpdateCert()
        {
            _resource.ResetCertificate();
            _resource.Certificate = _cert.Certificate;
            _resource.PrivateKey = _cert.PivateKey;

            if (_cert.Pass == null)
            {
                _resource.ResetPassword();
            }
            else
            {
                _resource.Password = _cert.Pass;
            }

            try
            {
                var info = CertificateHelper.GetCertificateInfo(_resource);
                // If GetCertificateInfo returns null, dereferencing Dump throws and the catch
                // below sets the failure text.
                Info = info.Dump.Replace("\n", System.Environment.NewLine);
                _certMessage = CertificateHelper.ValidateCertificate(_resource) ? null : "Invalid certificate";
            }
            catch
            {
                Info = "Failed to load certificate";
                _certMessage = _resource.IsNew() ? "No certificate is loaded" : "Invalid certificate";
            }
        }
    }

    /// <summary>
    /// Data filled by the create and import dialogs; only Certificate, PivateKey and Pass are read
    /// in this file.
    /// </summary>
    public class Cert
    {
        public byte[] Certificate;
        public string CertificateFile;
        public string Pass;
        public byte[] PivateKey;
        public string PivateKeyFile;
    }
}
