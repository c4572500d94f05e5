/*
 * Edits one external service of the Camio type. Load copies its title, parent group id and decoded
 * service configuration into private fields, the bound properties expose and validate those
 * fields, and Save writes them back into the object's title, parent id and encoded parameters.
 * Changing the token starts a delayed asynchronous fetch of the Camio boxes for that token; the
 * result fills CamioBoxes, and any failure message feeds a Token validation rule. Fetches are
 * serialized so only one request runs at a time, and requests that arrive meanwhile are collapsed
 * into a single rerun.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using CentralServer;

using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class CamioExternalServiceDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        public CamioExternalServiceDetailViewModel()
        {
            CamioBoxes = new BindingList<CamioBox>();
            
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            AddValidationRule(() => Token, () => this, x => !string.IsNullOrWhiteSpace(x.Token),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            
            // A second Token rule fails while the last box fetch threw, and shows that exception's
            // message. It clears only when a later fetch succeeds, so editing the token does not
            // remove the error until the delayed fetch completes.
            AddValidationRule(() => Token, () => this, x => _tokenExceptionMessage == null,
                x => string.Format(Resources.GenericValidation_FieldValidationFailed_ErrorFormat, _tokenExceptionMessage));
            
            AddValidationRule(() => PublicUrl, () => this, x => !string.IsNullOrWhiteSpace(x.PublicUrl),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            AddValidationRule(() => PublicUrl, () => this, x => ValidationHelpers.IsValidUrl(PublicUrl),
                x => string.Format(Resources.GenericValidation_Field_NotValid_ErrorFormat));

            // ServerHost is required only when IsServerAddressVisible, which Load sets when the
            // session lacks the DatabaseServer feature; otherwise both host rules pass for any
            // value.
            AddValidationRule(() => ServerHost, () => this, x => !IsServerAddressVisible || !string.IsNullOrWhiteSpace(x.ServerHost),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            // The format check is skipped for a blank host, so a blank value reports only the
            // empty-field error above and not two errors.
            AddValidationRule(() => ServerHost, () => this,
                x => !IsServerAddressVisible
                     || string.IsNullOrWhiteSpace(x.ServerHost)
                     || ValidationHelpers.IsValidHostPort(x.ServerHost),
                x => string.Format(Resources.GenericValidation_Field_NotValidHostOrIpAddress_ErrorFormat));

            SelectExternalServiceGroupCommand = new HardCommand(
                ExecuteSelectExternalServiceGroupCommand,
                CanExecuteSelectExternalServiceGroupCommand);
        }

        /// <summary>
        /// Never replaced after construction; it is only cleared or passed to Helpers.Reset, so
        /// anything bound to this instance stays attached to it.
        /// </summary>
        public BindingList<CamioBox> CamioBoxes { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string ClientId
        {
            get => _clientId;
            // As with the other string properties, Update() runs only when SetField reports a
            // change, so assigning the current value does nothing.
            set
            {
                if (PropertyChangedNotifier.SetField(ref _clientId, value))
                {
                    Update();
                }
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string ClientSecret
        {
            get => _clientSecret;
            set
            {
                if (PropertyChangedNotifier.SetField(ref _clientSecret, value))
                {
                    Update();
                }
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int ExternalServiceGroupId { get; private set; }

        /// <summary>
        /// Set only in Load; decides whether the ServerHost rules apply.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsServerAddressVisible { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string PublicUrl
        {
            get => _publicUrl;
            set
            {
                if (PropertyChangedNotifier.SetField(ref _publicUrl, value))
                {
                    Update();
                }
            }
        }

        public ICommand SelectExternalServiceGroupCommand { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string ServerHost
        {
            get => _serverHost;
            set
            {
                if (PropertyChangedNotifier.SetField(ref _serverHost, value))
                {
                    Update();
                }
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Token
        {
            get => _token;
            set
            {
                if (PropertyChangedNotifier.SetField(ref _token, value))
                {
                    Update();
                    // Each change waits 500 ms before fetching, and every change starts its own
                    // delayed call. Calls that arrive while a fetch is running only raise the
                    // rerun counter, so fast typing yields one running fetch plus one rerun that
                    // reads the latest Token.
                    UpdateCamioBoxesAsync(500);
                }
            }
        }

        /// <summary>
        /// Fields are assigned directly rather than through the setters, so no per-field Update()
        /// or delayed fetch runs. For a service that is not of the Camio type it returns early,
        /// leaving every field except _resource with its previous value.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            var externalService = (CentralServer.ExternalService)_resource;
            if (externalService.ServiceType != CentralServer.ExternalService.CamioServiceType)
            {
                return;
            }

            _title = externalService.Title;
            ExternalServiceGroupId = externalService.ParentId;

            var data = ParameterHelper.DecodeAsCamioServiceConfiguration(externalService);
            _token = data.Token;
            _clientId = data.ClientId;
            _clientSecret = data.ClientSecret;
            _publicUrl = data.PublicUrl;
            _serverHost = data.ServerHost;

            IsServerAddressVisible = !Globals.CurrentSession.Features.Contains(Feature.DatabaseServer);

            // Starts an immediate fetch that is not awaited, because the method is async void, so
            // CamioBoxes and the token error fill in after Load returns.
            UpdateCamioBoxesAsync();

            // Runs only after every field has been assigned, so it acts on the complete loaded
            // state.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Writes straight from the fields without running validation; all five configuration
        /// settings are encoded together, so they are replaced as a set.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var externalService = (CentralServer.ExternalService)resource;

            externalService.Title = _title;
            externalService.ParentId = ExternalServiceGroupId;

            ParameterHelper.Encode(new CamioServiceConfiguration
            {
                Token = _token,
                ClientId = _clientId,
                ClientSecret = _clientSecret,
                PublicUrl = _publicUrl,
                ServerHost = _serverHost
            }, externalService);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get => _title;
            set
            {
                if (PropertyChangedNotifier.SetField(ref _title, value))
                {
                    Update();
                }
            }
        }

        /// <summary>
        /// _camioTokenSource doubles as a busy flag. Example: a call arrives while a fetch runs, so
        /// _updateCamioBox goes from null to 1 and the call returns; when the running fetch ends,
        /// finally sees 1, resets it to 0 and starts one new fetch with the current Token. Three
        /// such calls still produce only one rerun.
        /// </summary>
        public async void UpdateCamioBoxesAsync(int delay = 0)
        {
            if (delay != 0)
            {
                await Task.Delay(delay);
            }

            if (_camioTokenSource != null)
            {
                _updateCamioBox = (_updateCamioBox ?? 0) + 1;
                return;
            }

            _camioTokenSource = new CancellationTokenSource();
            try
            {
                // Token is read once, so the whole fetch uses one value even if the property
                // changes mid-request. A blank token empties the list without touching
                // _tokenExceptionMessage, and the finally block still runs.
                var token = Token;
                if (string.IsNullOrWhiteSpace(token))
                {
                    CamioBoxes.Clear();
                    return;
                }

                List<CamioBox> camioBoxes;
                try
                {
                    camioBoxes =
                        await Globals.CurrentSession.Connection.DataManager.DoAsync(
                            session => session.GetCamioBoxes(token), _camioTokenSource.Token);
                    _tokenExceptionMessage = null;
                }
                catch (Exception ex)
                {
                    // Any exception from the request is caught here, and its message becomes the
                    // Token validation error.
                    _tokenExceptionMessage = ex.Message;
                    camioBoxes = null;
                }

                // After a failure the previous boxes stay in the list; only the error message
                // changes.
                if (camioBoxes != null)
                {
                    Csc.Infrastructure.Bindings.Helpers.Reset(CamioBoxes, camioBoxes);
                }

                // Runs after both the message and the list are set, so the Token rule sees the
                // result of this fetch.
                Update();
            }
            finally
            {
                _camioTokenSource.Dispose();
                // Cleared before the counter check, so the rerun below gets past the busy check
                // instead of queuing itself again.
                _camioTokenSource = null;

                // A null or zero counter fails this test, so nothing reruns unless a call was
                // queued while the fetch ran.
                if (_updateCamioBox > 0)
                {
                    _updateCamioBox = 0;
                    UpdateCamioBoxesAsync();
                }
            }
        }

        private bool CanExecuteSelectExternalServiceGroupCommand()
        {
            return true;
        }

        /// <summary>
        /// Opens the group picker seeded with the current group id; when it returns false the id is
        /// unchanged, and only a successful choice updates ExternalServiceGroupId.
        /// </summary>
        private void ExecuteSelectExternalServiceGroupCommand()
        {
            IResource resource = new Resource { Id = ExternalServiceGroupId };

            if (!Utils.SelectExternalServiceGroup(ref resource))
                return;

            ExternalServiceGroupId = resource.Id;
            Update();
        }

        private CancellationTokenSource _camioTokenSource;
        private string _clientId;
        private string _clientSecret;
        private string _publicUrl;
        private ICSObject _resource;
        private string _serverHost;
        private string _title;
        private string _token;
        /// <summary>
        /// Message of the last failed box fetch, or null after a success; read by the second Token
        /// validation rule.
        /// </summary>
        private string _tokenExceptionMessage;
        /// <summary>
        /// Null or 0 means no rerun is pending; a positive count means at least one fetch request
        /// arrived while another was running.
        /// </summary>
        private int? _updateCamioBox;
    }
}
