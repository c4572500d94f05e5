using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Validation.Generic;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.CopyDevices.Grids
{
    /// <summary>
    /// This class contains a channel item to be viewed in a channel grid
    /// <seealso cref="ValidatableGridItem"/>
    /// </summary>
    public class ChannelsGridItem : ValidatableGridItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelsGridItem"/> class
        /// </summary>
        /// <param name="validator">The validator to add validation rules.</param>
        /// <param name="channel">The new Channel.</param>
        /// <param name="source">The selected source Channel.</param>
        /// <param name="parent">The Parent DevicesGridItem</param>
        public ChannelsGridItem(Validator<ChannelsGridItem> validator, DeviceChannel channel, DeviceChannel source, DevicesGridItem parent)
            : base(validator)
        {
            // The grid properties read and write only the new channel; Source is kept for
            // reference and is never changed here.
            DeviceChannel = channel;
            Source = source;
            DevicesGridItem = parent;
            ImageType = ResourceType.DeviceChannel.GetImageType();
        }

        /// <summary>
        /// Gets or sets the image type.
        /// </summary>
        public ImageType ImageType { get; set; }

        /// <summary>
        /// The <seealso cref="DeviceChannel"/>
        /// </summary>
        public DeviceChannel DeviceChannel { get; set; }

        /// <summary>
        /// Gets or sets the Parent DevicesGridItem
        /// </summary>
        public DevicesGridItem DevicesGridItem { get; set; }

        /// <summary>
        /// Gets the selected source <see cref="DeviceChannel"/>.
        /// </summary>
        public DeviceChannel Source { get; private set; }

        /// <summary>
        /// Gets or sets the display channel name.
        /// </summary>
        [UsedImplicitly]
        public string ChannelName
        {
            // The name lives on DeviceChannel itself, so DeviceChannel must be set before the grid
            // reads this.
            get { return DeviceChannel.Title; }
            set
            {
                DeviceChannel.Title = value;
                // The change is raised after the title is stored so the grid shows the new value.
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the RecordingConfigId.
        /// </summary>
        [UsedImplicitly]
        public int RecordingConfigId
        {
            // This maps onto the channel's RecordingGroupId, and the setter raises no change
            // notification.
            get { return DeviceChannel.RecordingGroupId; }
            set { DeviceChannel.RecordingGroupId = value; }
        }

        /// <summary>
        /// Gets the parent device name.
        /// </summary>
        public string DeviceName
        {
            // This is read from the parent row each time, so a renamed device shows here too; it
            // needs DevicesGridItem to be set.
            get { return DevicesGridItem.DeviceName; }
        }
    }
}
