/*
 * Edits an OAuth2 authentication provider record: Load copies a provider's fields into bindable
 * properties, the user edits them, and Save writes them back onto a provider object. The provider
 * flags are kept as one whole enum value, so LocalCallbackWithDynamicPort toggles a single bit
 * while Load and Save carry every other bit through unchanged. GetConfigurationCommand asks for an
 * OpenID Connect discovery URL, downloads that JSON document, and fills AuthUrl and AccessTokenUrl
 * from it. The _isBysy field blocks the command while a download is running.
 */
using System;
using System.Drawing.Imaging;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Garvanex.Shell.Views.DetailViews.AuthProvider
{
    /// <summary>
    /// Page view model for one OAuth2AuthProvider; Title is the only validated field.
    /// </summary>
    public class BaseAuthProviderDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private CentralServer.OAuth2AuthProvider _resource;
        private string _accessTokenUrl;
        private string _authUrl;
        /// <summary>
        /// Null until a discovery dialog is confirmed; after that it prefills the next dialog with
        /// the last URL used.
        /// </summary>
        private string _autoDiscoveryUrl;
        private string _callbackUrl;
        private string _clientId;
        private string _clientSecret;
        /// <summary>
        /// True only while a discovery download is in progress; CanExecuteGetConfigurationCommand
        /// reads it.
        /// </summary>
        private bool _isBysy;
        private OAuth2AuthProvider.GrantTypes _grantType;
        /// <summary>
        /// Holds all flag bits from the loaded provider, not just the one exposed as a property, so
        /// Save writes unexposed bits back as they were loaded.
        /// </summary>
        private OAuth2AuthProvider.Flags _providerFlags;
        private OAuth2AuthProvider.ProviderTypes _providerType;
        private string _title;
        /// <summary>
        /// Held as a TimeSpan for editing; the provider stores whole seconds, and Load and Save
        /// convert between the two.
        /// </summary>
        private TimeSpan _tokenExpirationTime;
        private string _scope;
        private bool _enabled;

        public BaseAuthProviderDetailViewModel()
        {
            
            GetConfigurationCommand = new HardCommand(ExecuteGetConfigurationCommand, CanExecuteGetConfigurationCommand);

            // Fails when Title is null, empty or only whitespace, and reports the resource
            // message.
            AddValidationRule(
                () => Title, 
                () => this, 
                x => !string.IsNullOrWhiteSpace(x.Title), 
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }

        [NotifyPropertyChanged(false), TrackChanges()]
        public OAuth2AuthProvider.ProviderTypes ProviderType
        {
            get { return _providerType; }
            set { SetField2(ref _providerType, value); }
        }

        [NotifyPropertyChanged(false), TrackChanges()]
        public OAuth2AuthProvider.GrantTypes GrantType
        {
            get { return _grantType; }
            set { SetField2(ref _grantType, value); }
        }

        [NotifyPropertyChanged(false), TrackChanges()]
        public bool LocalCallbackWithDynamicPort
        {
            // The getter tests one bit; the setter builds a new flag value with only that bit set
            // or cleared and stores the whole value.
            get { return _providerFlags.HasFlag(OAuth2AuthProvider.Flags.ListenerUsesDynamicPort); }
            set { SetField2(ref _providerFlags, _providerFlags.SetFlag(OAuth2AuthProvider.Flags.ListenerUsesDynamicPort, value)); }
        }

        [NotifyPropertyChanged(false), TrackChanges()]
        public string CallbackUrl
        {
            get { return _callbackUrl; }
            set { SetField2(ref _callbackUrl, value); }
        }

        [NotifyPropertyChanged(false), TrackChanges()]
        public string ClientId
        {
            get { return _clientId; }
            set { SetField2(ref _clientId, value); }
        }

        [NotifyPropertyChanged(false), TrackChanges()]
        public string AccessTokenUrl
        {
            get { return _accessTokenUrl; }
            set { SetField2(ref _accessTokenUrl, value); }
        }

        [NotifyPropertyChanged(false), TrackChanges()]
        public string AuthUrl
        {
            get { return _authUrl; }
            set { SetField2(ref _authUrl, value); }
        }

        [NotifyPropertyChanged(false), TrackChanges()]
        public string ClientSecret
        {
            get { return _clientSecret; }
            set { SetField2(ref _clientSecret, value); }
        }

        [NotifyPropertyChanged(false), TrackChanges()]
        public string Scope
        {
            get { return _scope; }
            set { SetField2(ref _scope, value); }
        }

        [NotifyPropertyChanged(false), TrackChanges()]
        public bool Enabled
        {
            get { return _enabled; }
            set { SetField2(ref _enabled, value); }
        }

        [NotifyPropertyChanged(false), TrackChanges()]
        public TimeSpan TokenExpirationTime
        {
            get { return _tokenExpirationTime; }
            set { SetField2(ref _tokenExpirationTime, value); }
        }

        public ICommand GetConfigurationCommand { get; set; }

        public void Load(ICSObject resource, CentralServer.ObjectResult response)
        {
            OAuth2AuthProvider provider = (OAuth2AuthProvider)resource;
            _resource = provider;
            Title = provider.Title;
            ProviderType = provider.ProviderType;
            CallbackUrl = provider.CallbackUrl;
            // Assigned to the field directly because no property wraps the full flag set.
            _providerFlags = provider.ProviderFlags;
            GrantType = provider.GrantType;
            ClientSecret = provider.ClientSecret;
            Scope = provider.Scope;
            ClientId = provider.ClientId;
            AccessTokenUrl = provider.AccessTokenUrl;
            AuthUrl = provider.AuthUrl;
            Enabled = provider.IsEnabled;
            // Example: 3600 seconds becomes a one-hour TimeSpan.
            TokenExpirationTime = TimeSpan.FromSeconds(provider.TokenExpirationTimeSeconds);

            // A new provider of a built-in type gets its enum name as the title, replacing
            // whatever title it carried; Custom providers keep their own.
            if (provider.IsNew() && (provider.ProviderType != OAuth2AuthProvider.ProviderTypes.Custom))
            {
                Title = provider.ProviderType.ToString();
            }
            
            // Runs after every assignment, including the default title, so it sees the final
            // loaded values.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            OAuth2AuthProvider provider = (OAuth2AuthProvider)resource;
            provider.Title = Title;
            provider.ProviderType = ProviderType;
            provider.CallbackUrl = CallbackUrl;
            // Writes back the full flag set, including bits this view model does not expose.
            provider.ProviderFlags = _providerFlags;
            provider.GrantType = GrantType;
            provider.ClientSecret = ClientSecret;
            provider.Scope = Scope;
            provider.ClientId = ClientId;
            provider.AccessTokenUrl = AccessTokenUrl;
            provider.AuthUrl = AuthUrl;
            // The cast drops fractional seconds: 90.7 seconds is saved as 90.
            provider.TokenExpirationTimeSeconds = (int)TokenExpirationTime.TotalSeconds;
            provider.IsEnabled = Enabled;
        }

        [NotifyPropertyChanged(false), TrackChanges()]
        public string Title
        {
            get { return _title; }
            [UsedImplicitly]
            set
            {
                // Update runs only when SetField reports that the value actually changed.
                if (SetField(ref _title, value))
                {
                    Update();
                }
            }
        }

        public bool CanExecuteGetConfigurationCommand()
        {
            return !_isBysy;
        }

        /// <summary>
        /// Runs as async void, so every failure must be handled inside; the try, catch and finally
        /// blocks below do this.
        /// </summary>
        private async void ExecuteGetConfigurationCommand()
        {
            CancellationTokenSource cancellationTokenSource = null;

            // The default is a template containing a placeholder domain for the user to replace.
            OpenIdConnectDiscoveryViewModel viewModelConnectDiscoveryViewModel = new OpenIdConnectDiscoveryViewModel {
                    EndpointUrl = _autoDiscoveryUrl ?? "https://{domain-name}/.well-known/openid-configuration"
            };

            bool? dialogResult = DialogUtils.ShowDialogView(new OpenIdConnectDiscoveryView { ViewModel = viewModelConnectDiscoveryViewModel }, null);

            // A null or false result means the dialog was dismissed; nothing is changed and no
            // request is made.
            if (dialogResult != true)
            {
                return;
            }

            _autoDiscoveryUrl = viewModelConnectDiscoveryViewModel.EndpointUrl;
            // Busy is raised and Update called before the request starts; the finally block clears
            // it, so the command stays disabled for the whole download.
            _isBysy = true;
            Update();
            cancellationTokenSource = new CancellationTokenSource();
            
            try
            {
                HttpClient client = new HttpClient();
                Task<string> response = client.GetStringAsync(_autoDiscoveryUrl);
                // The progress dialog waits on the download task and gets the cancellation source
                // so the user can stop it.
                await DialogUtils.DoWithUiProgressAsync(response, Resources.AuthProvider_OpenID_Connect_Discovery, Resources.Ui_Reading_data, cancellationTokenSource);

                string possibleAuthEndpoint = null;
                string possibleTokenEndpoint = null; 
                
                // Awaiting the finished task again only returns its result; if the JSON is not an
                // object, config is null and both endpoints stay null.
                JObject config = JsonConvert.DeserializeObject(await response) as JObject;
                possibleAuthEndpoint = config?.SelectToken("authorization_endpoint")?.ToString();
                possibleTokenEndpoint = config?.SelectToken("token_endpoint")?.ToString();
                
                // Each endpoint is applied only when its key is present, so a document that lacks
                // a key leaves the current value untouched.
                if (possibleAuthEndpoint != null)
                {
                    AuthUrl = possibleAuthEndpoint;
                }

                if (possibleTokenEndpoint != null)
                {
                    AccessTokenUrl = possibleTokenEndpoint;
                }
            }
            catch (TaskCanceledException)
            {
                // Ignore if cancellation was caused by end-user.
                if (cancellationTokenSource.Token.IsCancellationRequested)
                {
                    // A user cancel returns quietly, but the finally block still clears the busy
                    // state. A TaskCanceledException without a cancel request falls through with
                    // no message.
                    return;
                }
            }
            catch (Exception exc)
            {
                // Network errors, HTTP error statuses and JSON parse failures are all shown to the
                // user as their message text.
                DialogUtils.ShowError(exc.Message);
            }
            finally 
            {
                // Runs on every path, including the early return on cancellation, so the command
                // is re-enabled.
                _isBysy = false;
                Update();
                cancellationTokenSource?.Dispose();
            }
        }
    }
}
