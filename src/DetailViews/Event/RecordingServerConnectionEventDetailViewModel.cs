/*
 * Edits a recording-server connection event: which recording server it watches (id 0 is shown as
 * any server) and whether it fires on connect or on disconnect. Load reads the server id from the
 * event's ResourceParameterId and the direction from its decoded parameter data. Save writes both
 * back the same way, setting OnConnect true only for Connected. The source is pinned to the
 * built-in central server and the change-source command is disabled. Changing the state or picking
 * a server calls Update.
 */
using System;
using System.ComponentModel;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    using Action = System.Action;

    public class RecordingServerConnectionEventDetailViewModel : EventDetailViewModel
    {
        /// <summary>
        /// Backing field for ConnectionState, written through SetField so unchanged values are
        /// ignored.
        /// </summary>
        private ConnectionState _connectionState;

        public RecordingServerConnectionEventDetailViewModel() : base((CentralServer.EventTypes) 20201, (Csc.Infrastructure.Validation.UseOption) 2)
        {
            this.SelectServerCommand = (ICommand) new HardCommand(new Action(this.ExecuteSelectServerCommand), new Func<bool>(this.CanExecuteSelectServerCommand));
        }

        /// <summary>
        /// These items are offered to the view's lookup, which converts them into display entries.
        /// </summary>
        public readonly BindingList<ConnectionState> ConnectionStates = new BindingList<ConnectionState>()
        {
            Garvanex.Shell.Views.DetailViews.Event.ConnectionState.Connected, 
            Garvanex.Shell.Views.DetailViews.Event.ConnectionState.Diconnected
        };

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public ConnectionState ConnectionState
        {
            get
            {
                return this._connectionState;
            }
            set
            {
                // SetField returns false when the value is unchanged, so Update runs only on a
                // real change.
                if (!PropertyChangedNotifier.SetField<ConnectionState>(ref this._connectionState, value))
                    return;
                this.Update();
            }
        }

        /// <summary>
        /// The private setter means only Load and the server selector change this value; 0 stands
        /// for any server.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int RecordingServerId { get; private set; }

        [NotifyPropertyChanged(false)]
        public ICommand SelectServerCommand { get; }

        public bool CanExecuteSelectServerCommand()
        {
            // Server selection is always allowed.
            return true;
        }

        public void ExecuteSelectServerCommand()
        {
            // A placeholder Server carrying the current id is built so the selection dialog can
            // start from the existing choice.
            CentralServer.IResource serverSource = (CentralServer.IResource) new CentralServer.Server();
            ((CentralServer.__n357d8293c859df280bc600b7) serverSource).Id = this.RecordingServerId;
            CentralServer.IResource server = (CentralServer.IResource) serverSource;
            // The filter admits a server only when it lacks both of the first two roles tested and
            // has the third. If the dialog returns false, the id stays unchanged.
            if (!Garvanex.Shell.Views.Common.Utils.SelectServer(ref server, true, (Func<CentralServer.Server, bool>) (x =>
            {
                if (!ServerHelpers.HasRole(x, (ServerRoles) 1) && !ServerHelpers.HasRole(x, (ServerRoles) 32))
                    return ServerHelpers.HasRole(x, (ServerRoles) 2);
                return false;
            })))
                return;
            // Update follows so the dependent state reflects the new server.
            this.RecordingServerId = server.Id;
            this.Update();
        }

        public override void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            CentralServer.Event @event = (CentralServer.Event) resource;
            // An existing event of a different type is not loaded; new resources pass.
            if (!resource.IsNew() && @event.EventType != this.MyEventType)
                return;
            base.Load(resource, response);
            // The source is fixed here, which is why CanExecuteChangeSourceCommand returns false.
            this.SourceId = SystemId.BuiltInCentralServerId;
            CentralServer.RecordingServerConnectionEventData connectionEventData = @event.EventType == this.MyEventType ? CentralServer.ParameterHelper.DecodeAsRecordingServerConnectionEventData(@event) : new CentralServer.RecordingServerConnectionEventData();
            this.RecordingServerId = @event.ResourceParameterId;
            // OnConnect maps to Connected; every other value maps to Diconnected.
            this.ConnectionState = connectionEventData.OnConnect ? Garvanex.Shell.Views.DetailViews.Event.ConnectionState.Connected : Garvanex.Shell.Views.DetailViews.Event.ConnectionState.Diconnected;
            // ResetChanges runs after the setters above, which track changes, so loaded values are
            // not reported as edits.
            this.ResetChanges();
            this.UpdateState();
        }

        public override void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            CentralServer.Event @event = (CentralServer.Event) resource;
            // The server id travels in ResourceParameterId rather than in the encoded parameter
            // data.
            @event.ResourceParameterId = this.RecordingServerId;
            CentralServer.RecordingServerConnectionEventData connectionEventData = new CentralServer.RecordingServerConnectionEventData()
            {
                OnConnect = (this.ConnectionState == Garvanex.Shell.Views.DetailViews.Event.ConnectionState.Connected)
            };
            CentralServer.ParameterHelper.Encode((object) connectionEventData, @event);
        }

        protected override bool CanExecuteChangeSourceCommand()
        {
            // Returning false blocks changing the source, which Load pins.
            return false;
        }

        protected override string GenerateTitle()
        {
            // For example, id 0 yields the any-server text; any other id is formatted by its
            // display name without the id.
            string str = this.RecordingServerId == 0 ? Garvanex.Shell.Properties.Resources.Strings_Any_server : Csc.Infrastructure.Utililities.Conversion.FormatWith((object) this.RecordingServerId, (ICustomFormatter) Globals.Formatters.ResourceDisplayNameNoIdFormatter, (string) null);
            string conn = Csc.Infrastructure.Utililities.Conversion.FormatWith((object) this.ConnectionState, (ICustomFormatter) Globals.Formatters.EnumDisplayNameFormatter, (string) null);

            return string.Format(Garvanex.Shell.Properties.Resources.RecordingServerConnecionEventDetailViewModel_GenerateTitle_Format,
                            (object) str, (object) conn);
        }
    }
}
