/*
 * Wraps a device channel as one row of the channel grid. Title, Id and ImageType are read from a
 * replaceable current channel, while the channel passed to the constructor is kept separately as
 * OriginalDeviceChannel.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The device channel list item.
    /// </summary>
    public class DeviceChannelsListItem : PropertyChangedNotifier
    {
        #region Fields

        private CentralServer.DeviceChannel _channel;

        #endregion

        #region Ctors

        public DeviceChannelsListItem(DeviceChannel originalDeviceChannel)
        {
            OriginalDeviceChannel = originalDeviceChannel;
        }

        #endregion

        #region Properties

        public ImageType ImageType
        {
            get { return _channel.GetImageType(); }
        }

        public int Index { get; set; }

        public string Title
        {
            // The constructor sets only OriginalDeviceChannel, so until DeviceChannel is assigned,
            // Title shows the localized None text and Id (below) returns 0.
            get { return _channel?.Title ?? Resources.None; }
        }

        public int Id
        {
            get { return _channel?.Id ?? 0; }
        }

        public bool IsVisible
        {
            get { return true; }
        }

        public bool IsValid { get; set; }

        public DeviceChannel OriginalDeviceChannel { get; }

        public DeviceChannel DeviceChannel
        {
            get { return _channel; }
            set
            {
                _channel = value;
                // Title, Id and ImageType all read this field, so each assignment sends one
                // notification instead of one per property.
                OnPropertyChanged("");
            }
        }

        #endregion
    }
}
