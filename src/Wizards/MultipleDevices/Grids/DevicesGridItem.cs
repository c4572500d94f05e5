/*
 * Wraps one Device as an editable, validatable grid row. Most properties read straight from the
 * wrapped Device and write back through SetProperty, while the model-related ones come from a
 * DeviceModelWrapper looked up in the config cache by ModelId. Changing ModelId is the one setter
 * with side effects: it resets the device's capability flags and grows or trims the parent
 * wizard's channel list, so the device ends up with exactly as many channels as its new model
 * declares.
 */
namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
    using Csc.Data;
    using Csc.Infrastructure.Annotations;
    using Csc.Infrastructure.Validation;
    using Csc.Infrastructure.Validation.Generic;
    using Garvanex.Shell.Helpers;
    using CentralServer;
    using System.Collections.Generic;
    using System.Linq;
    using Csc.Views.Grids;
    using System;

    public class DevicesGridItem : ValidatableGridItem
    {
        private readonly MultipleDeviceViewModel ParentViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="DevicesGridItem" /> class.
        /// </summary>
        public DevicesGridItem(Validator<DevicesGridItem> validator,
                               Device device,
                               MultipleDeviceViewModel parentViewModel) : base(validator)
        {
            ImageType = ResourceType.Device.GetImageType();

            Device = device;

            // Device must be assigned before this line because ModelId reads through it. A ModelId
            // of 0 means no model and skips the cache lookup.
            DeviceModel = ModelId == 0 ? null : Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>(DatabaseType.Config)[ModelId];

            ParentViewModel = parentViewModel;
        }

        public string DeviceName
        {
            get
            {
                return Device.Title;
            }

            [UsedImplicitly]
            set
            {
                SetProperty(
                            () => Device.Title,
                            x => Device.Title = x,
                            value);
            }
        }

        /// <summary>
        /// Vendor, Model and ModelDisplayTitle return an empty string when no model is set.
        /// </summary>
        public string Vendor => DeviceModel == null ? string.Empty : DeviceModel.Vendor;

        public string Model => DeviceModel?.Title ?? string.Empty;

        public string ModelDisplayTitle => DeviceModel == null ? string.Empty : DeviceModel.GetDisplayTitle();

        public string Host
        {
            get { return Device.Host; }

            [UsedImplicitly]
            set
            {
                SetProperty(
                    () => Device.Host,
                    x => Device.Host = x,
                    value);
            }
        }

        public int Port
        {
            get { return Device.Port; }

            [UsedImplicitly]
            set
            {
                SetProperty(
                    () => Device.Port,
                    x => Device.Port = x,
                    value);
            }
        }

        public bool Secure
        {
            get { return Device.Secure; }

            [UsedImplicitly]
            set
            {
                SetProperty(
                    () => Device.Secure,
                    x => Device.Secure = x,
                    value);
            }
        }

        public string Username
        {
            get { return Device.Username; }

            [UsedImplicitly]
            set
            {
                SetProperty(
                    () => Device.Username,
                    x => Device.Username = x,
                    value);
            }
        }

        public string Password
        {
            get { return Device.Password; }

            [UsedImplicitly]
            set
            {
                SetProperty(
                    () => Device.Password,
                    x => Device.Password = x,
                    value);
            }
        }

        /// <summary>
        /// Gets or sets the associated device model wrapper.
        /// </summary>
        public DeviceModelWrapper DeviceModel { get; private set; }

        [UsedImplicitly]
        public int ModelId
        {
            get { return Device.ModelId; }
            set
            {
                // Setting the same id again does nothing, so no channels are added or removed and
                // no change events are raised.
                if (Device.ModelId != value)
                {
                    // The device's current channels are captured before the model changes. They
                    // are matched by their ParentId against this device's Id.
                    List<DeviceChannel> MultiChannels = ParentViewModel.Channels.Where(x => x.ParentId == Device.Id).ToList();
                    Device.ModelId = value;
                    // ModelId is read after Device.ModelId has been assigned, so the lookup gets
                    // the new value.
                    DeviceModel = value == 0 ? null : Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>(DatabaseType.Config)[ModelId];
                    // With no model the flags become None, which also makes IsNetworkDevice false.
                    Device.ConfigFlags = DeviceModel != null ? DeviceModel.Capabilities : DeviceModelCapabilities.None;
                    if (DeviceModel != null)
                    {

                        // The first ChannelCount channels by Index are kept and the rest are
                        // removed. For example, 4 existing channels and a 2-channel model remove
                        // the third and fourth channels in index order.
                        ParentViewModel.RemoveChannels(MultiChannels.OrderBy(x=>x.Index).Skip(DeviceModel.ChannelCount).ToList());


                        // Channels are added from the current count up to the model's count. With
                        // 1 existing channel and a 4-channel model, indexes 1, 2 and 3 are created
                        // and titled with positions 2 to 4. If the device already has at least as
                        // many channels as the model allows, the loop does not run.
                        for (int i = MultiChannels.Count; i < DeviceModel.ChannelCount; i++)
                        {
                            DeviceChannel newDeviceChannel = new DeviceChannel
                            {
                                Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                                Index = i,
                                ParentId = Device.Id,
                                Title = CsObjectHelpers.ComposeDeviceChannelTitle(DeviceModel.Title, Device.Title, i + 1, DeviceModel.ChannelCount > 1),
                                SourceGuid = Guid.NewGuid()
                            };

                            ParentViewModel.AddChannel(newDeviceChannel);
                        }
                    }
                    else
                    {
                        // Clearing the model removes every channel of this device.
                        ParentViewModel.RemoveChannels(MultiChannels);
                    }

                    // These notifications are raised by hand because DeviceModel, Vendor and Model
                    // change without going through SetProperty.
                    OnPropertyChanged(() => DeviceModel);
                    OnPropertyChanged(() => Vendor);
                    OnPropertyChanged(() => Model);
                }
            }
        }

        public ImageType ImageType { get; set; }

        public Device Device { get; set; }

        public int ServerId
        {
            get { return Device.ParentId; }
            set
            {
                SetProperty(
                    () => Device.ParentId,
                    x => Device.ParentId = x,
                    value);
            }
        }

        /// <summary>
        /// Zero when no model is set.
        /// </summary>
        public int ChannelCount => DeviceModel == null ? 0 : DeviceModel.ChannelCount;

        public bool IsNetworkDevice => Device.ConfigFlags.HasFlag(DeviceModelCapabilities.IsNetwork);
    }
}
