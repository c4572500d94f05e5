/*
 * Holds three optional channel ids stored in a device's configuration, where null means no channel
 * is mapped.
 */
namespace Garvanex.Shell.Views.DetailViews.Device
{
    internal class DevicePanasonicAiRelayMapping
    {
        #region Properties

        public int? ChannelId2 { get; set; }

        public int? ChannelId3 { get; set; }

        public int? ChannelId4 { get; set; }

        #endregion
    }
}
