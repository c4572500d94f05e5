using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Detail page of the action that sends an HTTP request: the host and port it goes to and the
    /// request itself, stored as HttpRequestData in the action's parameters.
    /// </summary>
    public class SendHttpRequestActionDetailViewModel : ActionDetailViewModel
    {
        private const int DefaultPort = 80;

        private string _host;
        private int _port = DefaultPort;
        private string _request;

        public SendHttpRequestActionDetailViewModel()
            : base(ActionTypes.SendHttpRequest, UseOption.Optional)
        {
            AddValidationRule(() => Host, () => this, x => !string.IsNullOrWhiteSpace(x.Host),
                x => Resources.SendHttpRequestActionDetailViewModel_HostField_Error, ValidationSeverity.Error);

            AddValidationRule(() => Port, () => this, x => x.Port.IsValidPort(),
                x => Resources.SendHttpRequestActionDetailViewModel_PortField_Error, ValidationSeverity.Error);

            AddValidationRule(() => Request, () => this, x => IsValidRequest(x.Request),
                x => Resources.SendHttpRequestActionDetailViewModel_IsValidRequest_spaces, ValidationSeverity.Error);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Host
        {
            get { return _host; }
            set { SetField2(ref _host, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Port
        {
            get { return _port; }
            set { SetField2(ref _port, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Request
        {
            get { return _request; }
            set { SetField2(ref _request, value); }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;

            // An existing action of another type is left unloaded. A new action is always loaded.
            if (!resource.IsNew() && action.ActionType != MyActionType)
                return;

            base.Load(resource, response);
            // A new action of another type starts from empty data instead of decoding.
            var data = action.ActionType == MyActionType ? action.DecodeAsHttpRequestData() : new HttpRequestData();

            Host = data.Host;
            // A request without a port goes to the HTTP port.
            Port = data.Port == 0 ? DefaultPort : data.Port;
            Request = data.Request;

            // Cleared after loading so that loaded values do not count as user changes.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;
            ParameterHelper.Encode(new HttpRequestData
            {
                Host = Host,
                Port = Port,
                Request = Request
            }, action);
        }

        protected override string GenerateTitle()
        {
            // The title names the host the request goes to.
            return string.Format(Resources.SendHttpRequestActionDetailViewModel_GenerateTitle_Format, Host);
        }

        /// <summary>
        /// An empty request is allowed; a given one must not begin or end with whitespace.
        /// </summary>
        private static bool IsValidRequest(string request)
        {
            return string.IsNullOrEmpty(request) || request.Trim().Length == request.Length;
        }
    }
}
