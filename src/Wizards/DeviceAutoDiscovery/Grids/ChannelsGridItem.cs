/*
 * Represents one discovered channel as a grid row and validates it. One validator, built once in
 * the static constructor, is shared by every instance. Both of its rules are keyed to ChannelName,
 * which reads and writes the wrapped DeviceChannel's Title. The row also exposes the owning
 * DeviceGridItem, which supplies the device name and the parent view model used for the duplicate
 * check.
 */
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Validation.Generic;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
   public class ChannelsGridItem : ValidatableGridItem
   {
      private static readonly Validator<ChannelsGridItem> FoundChannelGridItemValidator;

      static ChannelsGridItem()
      {
         // A static constructor runs once per type, so all rows are checked against the same rule
         // set.
         FoundChannelGridItemValidator = new Validator<ChannelsGridItem>();
         FoundChannelGridItemValidator
            .AddRule(x => x.ChannelName, x => string.IsNullOrWhiteSpace(x.DeviceChannel.Title) == false, x => Resources.ChannelsGridItem_DeviceChannelTitleField_Error);
         // The first rule rejects a null or whitespace title. This rule passes only when the count
         // for this title across the parent's persisted and local sets is exactly 1. A count of 0,
         // or of 2 or more, fails it.
         FoundChannelGridItemValidator
            .AddRule(x => x.ChannelName, x => x.Device.ParentViewModel.ResourceUniqueStringsManager.ValueCount<DeviceChannel>(new[] { x.Device.ParentViewModel.PersistedSet, x.Device.ParentViewModel.LocalSet }, "Title", x.ChannelName) == 1,
                     x => Resources.ChannelsGridItem_TitleField_Duplicated_Error);
      }

      /// <summary>
      /// New rows start selected.
      /// </summary>
      private bool _isSelected = true;

      public ChannelsGridItem(DeviceGridItem device, DeviceChannel channel) : base(FoundChannelGridItemValidator)
      {
         DeviceChannel = channel;
         Image = ImageHelper.GetImage16(ResourceType.ChannelsGroup);
         Device = device;
      }

      public System.Drawing.Image Image { get; private set; }

      public DeviceGridItem Device { get; private set; }
      public DeviceChannel DeviceChannel { get; private set; }

      public string ChannelName
      {
         get => DeviceChannel.Title;

         [UsedImplicitly]
         set
         {
            // The new title goes straight into the DeviceChannel, so the validator's rules see it
            // at once.
            DeviceChannel.Title = value;
            OnPropertyChanged(nameof(ChannelName));
         }
      }

      public int RecordingConfigId
      {
         get => DeviceChannel.RecordingGroupId;

         [UsedImplicitly]
         set => DeviceChannel.RecordingGroupId = value;
      }

      public string DeviceName
      {
         // The name comes from the owning DeviceGridItem's Device, not from the channel.
         get => Device.Device.Title;
      }

      public bool IsSelected
      {
         get => _isSelected;
         [UsedImplicitly]
         set => SetField(ref _isSelected, value);
      }
   }
}
