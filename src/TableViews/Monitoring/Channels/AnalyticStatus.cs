/*
 * Holds a read-only snapshot of a channel's analytics status for display. The constructor copies
 * detector, decoder and frame statistics from a ChannelAnalyticsStatus into nullable properties.
 * When the source is null or not enabled, every property stays null, so a missing or disabled
 * status shows as blanks rather than zeros.
 */
namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	using CentralServer;
	using ImageCodec = Clt.ImageCodec;

	public class AnalyticStatus
	{
		public AnalyticStatus(ChannelAnalyticsStatus status)
		{
			// The null-conditional comparison is false both for a null status and for an Enabled
			// value of false or null. In each of those cases nothing is copied.
			if (status?.Enabled == true)
			{
				this.Enabled = status.Enabled;
				this.DetectorResult = status.DetectorResult;
				this.DetectorDevice = status.DetectorDevice;
				this.RequestedDetectionRate = status.RequestedDetectionRate;
				this.ActualDetectionRate = status.ActualDetectionRate;
				this.AverageDetectionTime = status.AverageDetectionTime;
				this.AverageProcessingTime = status.AverageProcessingTime;
				this.ProcessedFrameCount = status.ProcessedFrameCount;
				this.SkippedFrameCount = status.SkippedFrameCount;
				this.ProcessedFrameRate = status.ProcessedFrameRate;
				this.SkippedFrameRate = status.SkippedFrameRate;
				this.DetectedFrameRate = status.DetectedFrameRate;
				this.DecoderResult = status.DecoderResult;
				this.DecoderDevice = status.DecoderDevice;
				this.DecoderImageType = status.DecoderImageType;
				this.AverageDecodingTime = status.AverageDecodingTime;
			}
		}

		/// <summary>
		/// Null means the source was missing or not enabled. When this is set, it can only be true,
		/// because copying happens only under that condition.
		/// </summary>
		public bool? Enabled { get; }
		public int? DetectorResult { get; }
		public string DetectorDevice { get; }
		public int? RequestedDetectionRate { get; }
		public int? ActualDetectionRate { get; }
		public int? AverageDetectionTime { get; }
		public int? AverageProcessingTime { get; }
		public uint? ProcessedFrameCount { get; }
		public uint? SkippedFrameCount { get; }
		public double? ProcessedFrameRate { get; }
		public double? SkippedFrameRate { get; }
		public double? DetectedFrameRate { get; }
		public int? DecoderResult { get; }
		public string DecoderDevice { get; }
		public ImageCodec? DecoderImageType { get; }
		public int? AverageDecodingTime { get; }

	}
}
