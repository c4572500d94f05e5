/*
 * Edits a Modbus client's title, owning server, host, port, device id and enabled flag. Load
 * copies these from the resource into change-tracked properties and records whether the resource
 * is new. The bound detail view then edits them, and validation rules check the title, host and
 * port. Save copies the values back onto the resource passed in. The select-server command lets
 * the user pick a server, starting from the current ServerId.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.ModbusClient
{
    using Server = CentralServer.Server;

    public class ModbusClientDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        #region Data members

        private int _deviceId;
        private string _host;
        private bool _isEnabled;
        private int _port;
        private ICSObject _resource;
        private int _serverId;
        private string _title;

        #endregion

        #region Constructors

        public ModbusClientDetailViewModel()
        {
            // CanExecuteSelectServerCommand always returns true, so the command never disables the
            // server button.
            SelectServerCommand = new HardCommand(ExecuteSelectServerCommand, CanExecuteSelectServerCommand);

            // The title must contain at least one non-whitespace character, so null, empty and
            // all-space titles are errors.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                ValidationSeverity.Error);

            // The host and port predicates read Host and Port from this instance rather than from
            // x. Both are the same object, because the target expression is () => this.
            AddValidationRule(() => Host, () => this, x => ValidationHelpers.IsValidHostName(Host),
                x => string.Format(Resources.GenericValidation_Field_NotValidHostOrIpAddress_ErrorFormat),
                ValidationSeverity.Error);

            AddValidationRule(() => Port, () => this, x => ValidationHelpers.IsValidPort(Port),
                x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat),
                ValidationSeverity.Error);
        }
        #endregion

        #region Properties

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetField2(ref _isEnabled, value);
        }

        public ICommand SelectServerCommand { get; }

        /// <summary>
        /// IsNew has a private setter and is assigned only in Load, from the resource.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsNew { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Host
        {
            get => _host;
            set => SetField2(ref _host, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int Port
        {
            get => _port;
            set => SetField2(ref _port, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int DeviceId
        {
            get => _deviceId;
            set => SetField2(ref _deviceId, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int ServerId
        {
            get => _serverId;
            set => SetField2(ref _serverId, value);
        }
        #endregion

        #region ICSObjectPageViewModel Members

        /// <summary>
        /// ResetChanges runs only after all six fields and IsNew are assigned. This way the loaded
        /// values are not left counted as user changes.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult? response)
        {
            _resource = resource;
            // Throws InvalidCastException if the resource is not a Modbus client.
            var item = (CentralServer.ModbusClient)_resource;
            Title = item.Title;
            ServerId = item.ServerId;
            Host = item.Host;
            Port = item.Port;
            DeviceId = item.DeviceId;
            IsEnabled = item.IsEnabled;

            IsNew = _resource.IsNew();
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Writes into the resource argument, not the stored _resource. The request is not touched,
        /// so only these six fields change.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var item = (CentralServer.ModbusClient)resource;
            item.Title = Title;
            item.ServerId = ServerId;
            item.Host = Host;
            item.Port = Port;
            item.DeviceId = DeviceId;
            item.IsEnabled = IsEnabled;
        }
        #endregion

        #region ITitleProvider Members

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get => _title;
            set => SetField2(ref _title, value);
        }
        #endregion

        #region Command Handlers

        private bool CanExecuteSelectServerCommand()
        {
            return true;
        }

        /// <summary>
        /// Seeds the picker with a server object that carries only the current ServerId. The picker
        /// may replace it through ref. ServerId changes only when the call returns true, so a false
        /// result keeps the old value. The cast to ICSObject throws if the returned object is not
        /// one.
        /// </summary>
        private void ExecuteSelectServerCommand()
        {
            IResource serverResource = new Server { Id = ServerId };
            if (Utils.SelectServerForDevice(ref serverResource, true, true))
            {
                ServerId = ((ICSObject)serverResource).Id;
            }
        }
        #endregion
    }
}
