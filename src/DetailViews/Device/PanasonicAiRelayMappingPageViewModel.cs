/*
 * Edits three device channel mappings. Load reads the ids from the device's serialized
 * configuration, and the select commands let the user choose a channel. Validation rules require
 * each id to be zero or a cached analog input group, and Update writes the ids back into a
 * configuration map. Throughout, zero means no channel: it becomes null when written and is
 * restored from null when loaded.
 */
using System.Collections.Generic;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public class PanasonicAiRelayMappingPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
    {
        #region Fields

        /// <summary>
        /// The resource passed to the most recent Load call, which casts it to a device.
        /// </summary>
        private CentralServer.ICSObject _resource;

        #endregion

        #region Construction

        public PanasonicAiRelayMappingPageViewModel()
        {
            SelectChannelId2Command = new HardCommand(ExecuteSelectChannelId2Command, CanExecuteSelectChannelId2Command);
            SelectChannelId3Command = new HardCommand(ExecuteSelectChannelId3Command, CanExecuteSelectChannelId3Command);
            SelectChannelId4Command = new HardCommand(ExecuteSelectChannelId4Command, CanExecuteSelectChannelId4Command);

            // A zero id passes without any lookup. Any other id must resolve in the session cache
            // to a resource of type analog input group, or the field gets the not-in-list error.
            AddValidationRule(() => ChannelId2, () => this, 
                x => ChannelId2 == 0 || Globals.CurrentSession.DataReader.Cache.TryGetItem(ChannelId2, out CentralServer.Resource channel) && channel.Type == CentralServer.ResourceType.AnalogInputGroup,
                x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
            AddValidationRule(() => ChannelId3, () => this,
                x => ChannelId3 == 0 || Globals.CurrentSession.DataReader.Cache.TryGetItem(ChannelId3, out CentralServer.Resource channel) && channel.Type == CentralServer.ResourceType.AnalogInputGroup,
                x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
            AddValidationRule(() => ChannelId4, () => this,
                x => ChannelId4 == 0 || Globals.CurrentSession.DataReader.Cache.TryGetItem(ChannelId4, out CentralServer.Resource channel) && channel.Type == CentralServer.ResourceType.AnalogInputGroup,
                x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
        }

        #endregion

        #region Commands

        public ICommand SelectChannelId2Command { get; }

        public ICommand SelectChannelId3Command { get; }

        public ICommand SelectChannelId4Command { get; }        

        #endregion

        #region Properties

        /// <summary>
        /// Zero stands for an unmapped channel, matching the null that Update writes.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public int ChannelId2 { get; set; }

        [NotifyPropertyChanged(false), TrackChanges]
        public int ChannelId3 { get; set; }

        [NotifyPropertyChanged(false), TrackChanges]
        public int ChannelId4 { get; set; }

        #endregion

        #region Interface Implementations

        #region IConfigurationMapUpdater

        /// <summary>
        /// Puts a new mapping object under the feature key on each call. For example, ChannelId2 =
        /// 0 and ChannelId3 = 15 give ChannelId2 null and ChannelId3 15.
        /// </summary>
        void IConfigurationMapUpdater.Update(IDictionary<string, object> configuration)
        {
            configuration[DeviceModelFeature.DevicePanasonicAiRelayMapping] = new DevicePanasonicAiRelayMapping
            {
                ChannelId2 = ChannelId2 == 0 ? (int?)null : ChannelId2,
                ChannelId3 = ChannelId3 == 0 ? (int?)null : ChannelId3,
                ChannelId4 = ChannelId4 == 0 ? (int?)null : ChannelId4
            };
        }

        #endregion

        #region ICSObjectPageViewModel

        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            _resource = resource;
            CentralServer.Device device = (CentralServer.Device)_resource;
            DevicePanasonicAiRelayMapping configuration = VMSManagedDevices.Serialization.ConfigSerializer.Default.GetElement<DevicePanasonicAiRelayMapping>(device.Configuration, DeviceModelFeature.DevicePanasonicAiRelayMapping);
            DeviceModelWrapper modelWrapper = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>().GetValueOrDefault(device.ModelId);

            // Ids are read only for an existing device whose model lists this feature; otherwise
            // the current values stay. A missing configuration element gives zero for all three
            // ids.
            if (!device.IsNew() && modelWrapper.DataDictionary.ContainsKey(DeviceModelFeature.DevicePanasonicAiRelayMapping))
            {
                ChannelId2 = configuration?.ChannelId2 ?? 0;
                ChannelId3 = configuration?.ChannelId3 ?? 0;
                ChannelId4 = configuration?.ChannelId4 ?? 0;
            }

            // Runs after the ids are assigned so that the loaded values are the starting point
            // rather than pending edits.
            ResetChanges();
            UpdateState();
        }

        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {

        }

        #endregion

        #region Command Methods

        /// <summary>
        /// The select buttons are never disabled by these checks.
        /// </summary>
        private bool CanExecuteSelectChannelId2Command() => true;
        private bool CanExecuteSelectChannelId3Command() => true;
        private bool CanExecuteSelectChannelId4Command() => true;

        /// <summary>
        /// Seeds the chooser with the current id wrapped in a data source. The chosen id is stored
        /// and Update is called only when SelectChannel returns true, so a cancelled choice leaves
        /// ChannelId2 as it was. The other two commands follow the same steps.
        /// </summary>
        private void ExecuteSelectChannelId2Command()
        {
            CentralServer.IResource value = new CentralServer.DataSource { Id = ChannelId2 };
            if (Utils.SelectChannel(ref value))
            {
                ChannelId2 = value.Id;
                Update();
            }
        }

        private void ExecuteSelectChannelId3Command()
        {
            CentralServer.IResource value = new CentralServer.DataSource { Id = ChannelId3 };
            if (Utils.SelectChannel(ref value))
            {
                ChannelId3 = value.Id;
                Update();
            }
        }

        private void ExecuteSelectChannelId4Command()
        {
            CentralServer.IResource value = new CentralServer.DataSource { Id = ChannelId4 };
            if (Utils.SelectChannel(ref value))
            {
                ChannelId4 = value.Id;
                Update();
            }
        }

        #endregion

        #endregion
    }
}
