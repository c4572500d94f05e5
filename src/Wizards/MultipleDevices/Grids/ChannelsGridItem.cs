#region Using directives
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Validation.Generic;
using Csc.Views.Grids;

#endregion

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
	/// <summary>
	/// Represents a device channel item in a devices grid view.
	/// </summary>
	public class ChannelsGridItem : ValidatableGridItem
	{
		private readonly MultipleDeviceViewModel _parent;
		/// <summary>
		/// Initializes a new instance of the <see cref="ChannelsGridItem" /> class.
		/// </summary>
		/// <param name="validator">Validator.</param>
		/// <param name="channel">DeviceChannel.</param>
		/// <param name="parentViewModel">Parent view model.</param>
		public ChannelsGridItem(Validator<ChannelsGridItem> validator, DeviceChannel channel, MultipleDeviceViewModel parentViewModel)
			: base(validator)
		{
			_parent = parentViewModel;
			// The channel is held by reference. ChannelName and RecordingConfigId write straight
			// into it.
			DeviceChannel = channel;
			// First throws InvalidOperationException when the devices grid has no item for
			// ParentId. The device row must therefore exist before its channel items are created.
			DevicesValidatableGridItem = _parent.DevicesGridViewModel.Items.First(x => x.Device.Id == channel.ParentId);
            ImageType = ResourceType.Channel.GetImageType();
		}

		/// <summary>
		/// Gets or sets the image type.
		/// </summary>
		public ImageType ImageType { get; set; }

		/// <summary>
		/// Gets the device channel.
		/// </summary>
		public DeviceChannel DeviceChannel { get; set; }

		/// <summary>
		/// Gets the device.
		/// </summary>
		public DevicesGridItem DevicesValidatableGridItem { get; set; }

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		[UsedImplicitly]
		public string ChannelName { get { return DeviceChannel.Title; } set { DeviceChannel.Title = value; RaisePropertyChanged(); } }

		/// <summary>
		/// Gets or sets the recording configuration id.
		/// </summary>
		[UsedImplicitly]
		public int RecordingConfigId { get { return DeviceChannel.RecordingGroupId; } set { DeviceChannel.RecordingGroupId = value; } }

		/// <summary>
		/// Gets the device name.
		/// </summary>
		public string DeviceName
		{
			get
			{
				// The name is read from the device row on every access, so a renamed device shows
				// its new name here.
				return DevicesValidatableGridItem.DeviceName;
			}
		}
	}
}
