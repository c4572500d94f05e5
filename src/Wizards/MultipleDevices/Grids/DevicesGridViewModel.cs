/*
 * Backs the devices grid of the multiple-devices wizard. A synchronization manager mirrors the
 * parent's Devices list into the grid's Items, wrapping each Device in a DevicesGridItem that
 * shares one validator. The validator's rules check that a device name is present and unique
 * across the persisted and local sets. For network devices they also check that the host is
 * present and well formed. Copy duplicates the current device and its channels through the parent,
 * and Delete hands the selected devices to the parent for removal.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Validation.Generic;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
    /// <summary>
    /// Devices grid view model.
    /// </summary>
    public class DevicesGridViewModel : GridViewModel<DevicesGridItem>
    {
        #region Fields

        [UsedImplicitly]
        private BindingListSynchronizationManager<Device, DevicesGridItem> _bindingListSynchronizationManager;

        private readonly Dictionary<int, int> _map = new Dictionary<int, int>();

        /// <summary>
        /// Passed to every DevicesGridItem the synchronization manager creates, so those items are
        /// checked against the rules added in the constructor.
        /// </summary>
        private readonly Validator<DevicesGridItem> _validator = new Validator<DevicesGridItem>();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DevicesGridViewModel"/> class.
        /// </summary>
        public DevicesGridViewModel(MultipleDeviceViewModel parentViewModel)
            : base(null)
        {
            ParentViewModel = parentViewModel;

            // The manager starts at once, so Items is filled from the existing Devices before the
            // commands and rules below are set up; the factory lambda reads ParentViewModel, which
            // is why it is assigned first.
            Csc.Infrastructure.Bindings.Helpers.CreateSynchronizationManager<Device, DevicesGridItem>(ParentViewModel.Devices, Items, d => new DevicesGridItem(_validator, d, ParentViewModel), null)
                .Start();

            DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
            CopyCommand   = new HardCommand(ExecuteCopyCommand,   CanExecuteCopyCommand);

            _validator.AddRule(x => x.DeviceName,
                x => !string.IsNullOrWhiteSpace(x.DeviceName),
                x => Resources.DevicesGridViewModel_TitleField_EmptyError
            );

            // Counts devices with this Title across the persisted and local sets, and only a count
            // of 1 passes; if two devices are both titled "Cam", the count is 2 and the rule
            // fails.
            _validator.AddRule(x => x.DeviceName,
                x => ParentViewModel.ResourceUniqueStringsManager.ValueCount<Device>(new[] { ParentViewModel.PersistedSet, ParentViewModel.LocalSet }, "Title", x.DeviceName) == 1,
                x => Resources.DevicesGridViewModel_TitleField_Duplicated_Error
            );

            // Host rules apply only to network devices; a non-network row passes both of them
            // whatever its Host holds.
            _validator.AddRule(x => x.Host,
                x => !x.IsNetworkDevice || !string.IsNullOrWhiteSpace(x.Host),
                x => Resources.DevicesGridViewModel_HostField_EmptyError
            );

            // An empty host is caught by the previous rule; this one accepts either a valid host
            // name or a valid IP address.
            _validator.AddRule(x => x.Host,
                x => !x.IsNetworkDevice || ValidationHelpers.IsValidHostName(x.Host) || ValidationHelpers.IsValidIpAddress(x.Host),
                x => Resources.DevicesGridViewModel_HostField_NotValidError
            );
        }

        private bool CanExecuteCopyCommand()
        {
            // Copy needs a focused row because ExecuteCopyCommand reads the device and model of
            // Current.
            return Current != null;
        }

        #endregion Constructors

        #region Properties

        public MultipleDeviceViewModel ParentViewModel { get; private set; }

        public ICommand    DeleteCommand    { get; private set; }

        public ICommand    CopyCommand       { get; private set; }

        #endregion Properties

        #region Private methods

        private void ExecuteCopyCommand()
        {
            // List-changed events on both parent lists stay suspended while the device and all its
            // channels are added, and resume when the using blocks dispose.
            using (ParentViewModel.Channels.SuspendListChangedEvents())
            using (ParentViewModel.Devices.SuspendListChangedEvents())
            {
                var current = Current;

                // The copy gets a new session id and a title built from the format resource, and
                // ConfigFlags come from the model's capabilities rather than from the source
                // device.
                var newDevice = new Device
                {
                    Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                    Title = string.Format(Resources.DevicesGridViewModel_Copy_DeviceTitle_Format, current.Device.Title),
                    ModelId = current.DeviceModel.Id,
                    ParentId = current.Device.ParentId,
                    ConfigFlags = current.DeviceModel.Capabilities,
                    Host = current.Device.Host,
                    Port = current.Device.Port,
                    Username = current.Device.Username,
                    Password = current.Device.Password,
                };

                ParentViewModel.AddDevice(newDevice);

                // ToList snapshots the source device's channels before the loop adds new channels
                // to the parent.
                var srcChannelsList = ParentViewModel.Channels.Where(x => x.ParentId == current.Device.Id).ToList();

                for (int i = 0; i < srcChannelsList.Count; i++)
                {
                    var srcChannel = srcChannelsList[i];
                    // Index is zero-based while the title number starts at 1, and the last flag is
                    // true only when the source has more than one channel. For example, two
                    // channels get indexes 0 and 1, title numbers 1 and 2, and the flag true.
                    // Motion-detection settings, recording group and replication channel are
                    // carried over.
                    var newChannel = new DeviceChannel
                    {
                        Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                        Index = i,
                        ParentId = newDevice.Id,
                        Title = CsObjectHelpers.ComposeDeviceChannelTitle(current.DeviceModel.Title, newDevice.Title, i + 1, srcChannelsList.Count > 1),
                        SourceGuid = Guid.NewGuid(),
                        RecordingGroupId = srcChannel.RecordingGroupId,
                        MDMinimalFrameInterval = srcChannel.MDMinimalFrameInterval,
                        MDMode = srcChannel.MDMode,
                        MDSensitivity = srcChannel.MDSensitivity,
                        MDUseLowResolutionStream = srcChannel.MDUseLowResolutionStream,
                        ReplicationChannelId = srcChannel.ReplicationChannelId,
                    };

                    ParentViewModel.AddChannel(newChannel);
                }
            }
        }

        public DevicesGridItem GetDevicesGridItem(int deviceId)
        {
            // First throws InvalidOperationException when no item holds a device with this id.
            return Items.First(x => x.Device.Id == deviceId);
        }

        private bool CanExecuteDeleteCommand()
        {
            return GetSelectedItems().Any();
        }

        private void ExecuteDeleteCommand()
        {
            // ToList snapshots the selected devices before the parent removes them.
            var devices = GetSelectedItems().Select(x => x.Device).ToList();

            ParentViewModel.RemoveDevices(devices);
        }

        #endregion Private methods
    }
}
