// Stand-in for the video management server's DeviceChannel configuration object, with the members the console uses.

using System;

namespace CentralServer
{
    public class DeviceChannel : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.DeviceChannel;

        protected override ResourceType DefaultType => ResourceType.DeviceChannel;

        [Flags]
        public enum VideoAnalyticsFlags
        {
            Regular = 1 << 0,
            Face = 1 << 1,
            License = 1 << 2,
            Garvanex_Vca = 1 << 3,
            CloudConnector_Vca = 1 << 4,
            Ava300 = 1 << 5,
            CameraMetadata = 1 << 6,
            ExternalMetadata = 1 << 7,
            ExternalServiceMetadata = 1 << 8,
            None = 0,
        }

        public int AudioSourceId { get; set; }

        public int ChannelFlags { get; set; }

        public string ConfigurationData { get; set; }

        public int DataId { get; set; }

        public int DataSourceId { get; set; }

        public int DeviceModelId { get; set; }

        public int EdgeStreamRecordingGroupId { get; set; }

        public int EdgeStreamStorageId { get; set; }

        public int Index { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsReplication { get; set; }

        public int MainStorageId { get; set; }

        public int MDMinimalFrameInterval { get; set; }

        public string MDMode { get; set; }

        public int MDSensitivity { get; set; }

        public string MDUseLowResolutionStream { get; set; }

        public int RecordingGroupId { get; set; }

        public int ReplicationChannelId { get; set; }

        public int ServerId { get; set; }

        public Guid SourceGuid { get; set; }

        public int SubstreamRecordingGroupId { get; set; }

        public int SubStreamStorageId { get; set; }

        public string SubStreamStorageStreamTypes { get; set; }

        public bool UseNewEngine { get; set; }

        public DateTime? VideoLostTime { get; set; }

        public string IndexData { get; set; }

        public string SelectedVideoAnalyticsEngines { get; set; }

        public string VideoAnalyticsConfig { get; set; }

        public VideoAnalyticsFlags VideoAnalyticsEnabled { get; set; }
    }
}
