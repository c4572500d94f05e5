// Stand-in for the video management server's ChannelStatus data, with the members the console uses.

using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class ChannelStatus
    {
        public Dictionary<ChannelStreamType, List<int>> ActiveRecordingProfiles { get; set; } = new Dictionary<ChannelStreamType, List<int>>();

        public ChannelAnalyticsStatus AnalyticsStatus { get; set; }

        public int CacheSizeKb { get; set; }

        public int ConfigurationUpdateResult { get; set; }

        public string ConfigurationUpdateResultText { get; set; }

        public bool IsAudioReceived { get; set; }

        public bool IsSubstreamVideoLost { get; set; }

        public bool IsVideoLost { get; set; }

        public int MainStreamBitrate { get; set; }

        public Clt.ImageCodec? MainStreamCodec { get; set; }

        public double MainStreamFps { get; set; }

        public int MainStreamGopSize { get; set; }

        public int? MainStreamJitterMs { get; set; }

        public System.Windows.Size? MainStreamVideoResolution { get; set; }

        public List<ChannelNotification> NotificationHistory { get; set; } = new List<ChannelNotification>();

        public Dictionary<RecordingStreamTypes, RecordingStreamStatus> RecordingStreamStatuses { get; set; } = new Dictionary<RecordingStreamTypes, RecordingStreamStatus>();

        public double? SliMainStreamVideoOnline { get; set; }

        public int SubStreamBitrate { get; set; }

        public Clt.ImageCodec? SubstreamCodec { get; set; }

        public double SubStreamFps { get; set; }

        public int SubStreamGopSize { get; set; }

        public int? SubStreamJitterMs { get; set; }

        public double SubstreamVideoLostTime { get; set; }

        public System.Windows.Size? SubStreamVideoResolution { get; set; }

        public double VideoLostTime { get; set; }

        public int ResourceId { get; set; }
    }
}
