// Stand-in for the video management server's video analytics figures of a channel: the detector's and decoder's
// results, devices, rates and times.

namespace CentralServer
{
    public class ChannelAnalyticsStatus
    {
        public bool Enabled { get; set; }

        public int DetectorResult { get; set; }

        public string DetectorDevice { get; set; }

        public int RequestedDetectionRate { get; set; }

        public int ActualDetectionRate { get; set; }

        public int AverageDetectionTime { get; set; }

        public int AverageProcessingTime { get; set; }

        public uint ProcessedFrameCount { get; set; }

        public uint SkippedFrameCount { get; set; }

        public double ProcessedFrameRate { get; set; }

        public double SkippedFrameRate { get; set; }

        public double DetectedFrameRate { get; set; }

        public int DecoderResult { get; set; }

        public string DecoderDevice { get; set; }

        public Clt.ImageCodec DecoderImageType { get; set; }

        public int AverageDecodingTime { get; set; }
    }
}
