/*
 * Holds the endpoint URL for the discovery dialog and its OK and Cancel commands. Two validation
 * rules check the URL: it must not be blank and it must be a valid URL. OK closes the dialog with
 * true, and Cancel, which is always enabled, closes it with false.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.AuthProvider
{
    public sealed class OpenIdConnectDiscoveryViewModel : DialogViewModel
    {
        /// <summary>
        /// Backing field for EndpointUrl.
        /// </summary>
        private string _input;

        public OpenIdConnectDiscoveryViewModel()
        {
            this.Caption = Resources.AuthProvider_OpenID_Connect_Discovery;
            this.IconBitmap = Images.icon_16_external_user;

            this.OkCommand = new HardCommand(this.ExecuteOkCommand, this.CanExecuteOkCommand);
            this.CancelCommand = new HardCommand(this.ExecuteCancelCommand, this.CanExecuteCancelCommand);

            // The rule messages come from format strings with no arguments supplied.
            this.AddValidationRule<OpenIdConnectDiscoveryViewModel, string>(() => this.EndpointUrl, () => this, x => !string.IsNullOrWhiteSpace(x.EndpointUrl), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            this.AddValidationRule<OpenIdConnectDiscoveryViewModel, string>(() => this.EndpointUrl, () => this, x => ValidationHelpers.IsValidUrl(x.EndpointUrl), x => string.Format(Resources.GenericValidation_FieldIsNotValidUrl_ErrorFormat));
        }

        [NotifyPropertyChanged(false)]
        public string EndpointUrl
        {
            get
            {
                return this._input;
            }

            set
            {
                this.SetField2(ref this._input, value);
            }
        }

        public ICommand OkCommand
        {
            get;
        }

        public ICommand CancelCommand
        {
            get;
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private bool CanExecuteOkCommand()
        {
            // Only checks for blank input, so a non-blank but invalid URL such as "abc" enables OK
            // while the URL rule still reports its error.
            return !string.IsNullOrWhiteSpace(this.EndpointUrl);
        }

        private void ExecuteCancelCommand()
        {
            this.Close(false);
        }

        private void ExecuteOkCommand()
        {
            // The true passed here, against false from Cancel, is what separates the two ways the
            // dialog ends.
            this.Close(true);
        }
    }
}
