// Stand-in for the video management server's DeviceChannel configuration object, with the members the console uses.

using System;

namespace CentralServer
{
    public partial class DeviceChannel : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.DeviceChannel;

        /// <summary>
        /// A deep copy of the channel.
        /// </summary>
        public DeviceChannel CloneEx()
        {
            return (DeviceChannel)Clone();
        }

        protected override ResourceType DefaultType => ResourceType.DeviceChannel;

        [Flags]
        public enum ChannelFlag
        {
            None = 0,
            Passive = 1,
            KeepServiceConnection = 2,
        }

        [Flags]
        public enum VideoAnalyticsFlags
        {
            None = 0,
            Regular = 1,
            License = 2,
            Face = 4,
            Garvanex_Vca = 8,
            CloudConnector_Vca = 16,
            Ava300 = 32,
            CameraMetadata = 64,
            ExternalMetadata = 128,
            ExternalServiceMetadata = 256,
        }

        public int AudioSourceId { get; set; }

        public ChannelFlag ChannelFlags { get; set; }

        public string ConfigurationData { get; set; }

        public string DataId { get; set; }

        public int DataSourceId { get; set; }

        public int DeviceModelId { get; set; }

        public int EdgeStreamRecordingGroupId { get; set; }

        public int EdgeStreamStorageId { get; set; }

        public int Index { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsReplication { get; set; }

        public int MainStorageId { get; set; }

        public int MDMinimalFrameInterval { get; set; }

        public MotionDetectorModes MDMode { get; set; }

        public int MDSensitivity { get; set; }

        public bool MDUseLowResolutionStream { get; set; }

        public int RecordingGroupId { get; set; }

        public int ReplicationChannelId { get; set; }

        public int ServerId { get; set; }

        public Guid SourceGuid { get; set; }

        public int SubstreamRecordingGroupId { get; set; }

        public int SubStreamStorageId { get; set; }

        public RecordingStreamTypes SubStreamStorageStreamTypes { get; set; }

        public bool UseNewEngine { get; set; }

        public int VideoLostTime { get; set; }

        public string IndexData { get; set; }

        public VideoAnalyticsFlags SelectedVideoAnalyticsEngines { get; set; }

        public string VideoAnalyticsConfig { get; set; }

        public VideoAnalyticsFlags VideoAnalyticsEnabled { get; set; }
    }
}
