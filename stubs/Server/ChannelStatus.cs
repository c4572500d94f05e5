// Stand-in for the video management server's ChannelStatus data, with the members the console uses.

using System;

namespace CentralServer
{
    public class ChannelStatus
    {
        public string ActiveRecordingProfiles { get; set; }

        public string AnalyticsStatus { get; set; }

        public int CacheSizeKb { get; set; }

        public int ConfigurationUpdateResult { get; set; }

        public string ConfigurationUpdateResultText { get; set; }

        public bool IsAudioReceived { get; set; }

        public bool IsSubstreamVideoLost { get; set; }

        public bool IsVideoLost { get; set; }

        public int MainStreamBitrate { get; set; }

        public string MainStreamCodec { get; set; }

        public double? MainStreamFps { get; set; }

        public int MainStreamGopSize { get; set; }

        public int? MainStreamJitterMs { get; set; }

        public string MainStreamVideoResolution { get; set; }

        public string NotificationHistory { get; set; }

        public string RecordingStreamStatuses { get; set; }

        public double? SliMainStreamVideoOnline { get; set; }

        public int SubStreamBitrate { get; set; }

        public string SubstreamCodec { get; set; }

        public double? SubStreamFps { get; set; }

        public int SubStreamGopSize { get; set; }

        public int? SubStreamJitterMs { get; set; }

        public DateTime? SubstreamVideoLostTime { get; set; }

        public string SubStreamVideoResolution { get; set; }

        public int VideoLostTime { get; set; }

        public int ResourceId { get; set; }
    }
}
