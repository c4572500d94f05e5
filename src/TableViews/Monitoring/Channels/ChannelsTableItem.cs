using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using CentralServer;
using Garvanex.Controls.Grids;
using Csc.Data;
using Csc.Infrastructure.Utililities;
using Csc.Resources;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;

using Resources = Garvanex.Shell.Properties.Resources;
using ImageCodec = Clt.ImageCodec;
using Garvanex.Shell.Helpers;


namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	/// <summary>
	/// One monitoring row built once from a channel, its server status and channel status. Every
	/// property is read-only and set here.
	/// </summary>
	public class ChannelsTableItem : MonitoringResourceTableItem
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ChannelsTableItem"/> class.
		/// </summary>
		/// <param name="channel">The channel.</param>
		public ChannelsTableItem(DeviceChannel channel, ServerStatus serverStatus, ChannelStatus channelStatus,
			IReadOnlyEntitySet data, bool showWarnings, Dictionary<CsId, WarningType[]> ignoredWarnings)
			: base(channel)
		{
			AllWarnings = new List<Warning>();
			ActiveWarnings = new List<Warning>();

			DeviceChannel = channel;
			SeverStatus = serverStatus;
			ChannelStatus = channelStatus;

			// Uses the reporting server's id when a status exists, otherwise the channel's
			// configured server.
			ServerId = serverStatus?.ResourceId ?? channel.ServerId;

			if (serverStatus != null)
			{
				// DeviceId is set only when server status exists, even when ParentId is 0.
				DeviceId = channel.ParentId;
			}

			if (serverStatus != null)
				StatusTime = serverStatus.StatusTime.FromAODate().ConvertToNullIfInvalidOrZero().FromServerToUiTime();

			// MinValue means no figure was computed. Zero means video is present. A measured span
			// means loss since a known time. MaxValue means loss with no usable start. Sorted,
			// they run in that order.
			VideoLostDuration = TimeSpan.MinValue;
			VideoLostDurationString = null;

			Device parent = null;
			// ParentId 0 means the channel has no device. Host and port come only from a parent
			// with the IP property.
			if (channel.ParentId != 0 && data.TryGetItem(channel.ParentId, out parent))
			{
				ModelId = parent.ModelId;
				if (parent.ConfigFlags.HasFlag(DeviceModelCapabilities.IpProperty))
				{
					Host = parent.Host;
					Port = parent.Port;
				}
			}

			if (channel.ReplicationChannelId == 0)
			{
				MotionDetectorMode = channel.MDMode;
			}

			MainStorageId = channel.MainStorageId;
			SubStreamStorageId = channel.SubStreamStorageId;

			// The model is looked up only when the parent device was found. The edge storage id is
			// kept only for edge models.
			DeviceModelWrapper model = (parent == null) ? null : Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>().GetValueOrDefault(parent.ModelId);
			if ((model != null) && model.Capabilities.HasFlag(DeviceModelCapabilities.IsEdge))
			{
				EdgeStreamStorageId = channel.EdgeStreamStorageId;
			}

			if (channelStatus != null)
			{
				#region video lost

				// Replication channels skip video-loss figures and keep IsVideoLost false and
				// duration MinValue.
				if (channel.ReplicationChannelId == 0)
				{
					IsVideoLost = channelStatus.IsVideoLost;
					if (!channelStatus.IsVideoLost && serverStatus != null)
					{
						VideoLostDuration = TimeSpan.Zero;
						VideoLostDurationString = null;
					}
					else if (channelStatus.IsVideoLost && serverStatus != null &&
							 !channelStatus.VideoLostTime.FromAODate().IsInvalidOrZero())
					{
						// Example: status time 12:05:30 and loss at 12:00:00 give 00:05:30.
						VideoLostDuration = serverStatus.StatusTime.FromAODate() -
											channelStatus.VideoLostTime.FromAODate();
						VideoLostDurationString = VideoLostDuration.FormatWith(Globals.Formatters.TimespanFormatter);
						UpdateStatus(TableItemStatus.Critical);
					}
					else
					{
						// Reached when the loss time is invalid or zero, or when no server status
						// is given.
						VideoLostDuration = TimeSpan.MaxValue;
						VideoLostDurationString = Garvanex.Shell.Properties.Resources.ChannelsTableItem_Duration_No_video;
						UpdateStatus(TableItemStatus.Critical);
					}

					if (!channelStatus.IsSubstreamVideoLost && serverStatus != null)
					{
						SubStreamVideoLostDuration = TimeSpan.Zero;
						SubStreamVideoLostDurationString = null;
					}
					else if (channelStatus.IsSubstreamVideoLost && serverStatus != null &&
							 !channelStatus.SubstreamVideoLostTime.FromAODate().IsInvalidOrZero())
					{
						SubStreamVideoLostDuration = serverStatus.StatusTime.FromAODate() -
													 channelStatus.SubstreamVideoLostTime.FromAODate();
						SubStreamVideoLostDurationString = SubStreamVideoLostDuration.FormatWith(Globals.Formatters.TimespanFormatter);
						// Substream loss only adds a warning and does not mark the row critical.
						AllWarnings.Add(new Warning(WarningType.SubstreamNoVideo));
					}
					else
					{
						SubStreamVideoLostDuration = TimeSpan.MaxValue;
						SubStreamVideoLostDurationString = Garvanex.Shell.Properties.Resources.ChannelsTableItem_Duration_No_video;
						AllWarnings.Add(new Warning(WarningType.SubstreamNoVideo));
					}
				}

				#endregion

				#region config

				if (channelStatus.ConfigurationUpdateResult != 0)
				{
					Information = string.Format(Garvanex.Shell.Properties.Resources.DevicesTableItem_Not_connected_Format,
						channelStatus.ConfigurationUpdateResultText,
						channelStatus.ConfigurationUpdateResult.FormatWith(Globals.Formatters.HexFormatter));
				}
				UpdateStatus((channelStatus.ConfigurationUpdateResult == 0)
					? TableItemStatus.None
					: TableItemStatus.Unknown);

				#endregion

				// Any stream with a non-zero status counts as activated. No streams gives not
				// activated.
				RecordingStatus = channelStatus.RecordingStreamStatuses
				.Any(x => x.Value.RecordingStatus != 0)
				? Garvanex.Shell.Properties.Resources.ChannelsTableItem_Activated
				: Garvanex.Shell.Properties.Resources.ChannelsTableItem_Not_activated;

				// Takes the first stream error found in dictionary order. Null when no stream
				// reports one.
				RecordingError = channelStatus.RecordingStreamStatuses
				.Values
				.Select(x => x.RecordingError.ConvertToNullableResult())
				.FirstOrDefault(x => x.HasValue);

				// Integer division truncates, e.g. 2,500,999 gives 2500.
				StreamBitrate = channelStatus.MainStreamBitrate / 1000;
				StreamFps = channelStatus.MainStreamFps;
				MainStreamVideoResolution = channelStatus.MainStreamVideoResolution;
				MainStreamCodec = channelStatus.MainStreamCodec;

				SubstreamBitrate = channelStatus.SubStreamBitrate / 1000;
				SubstreamFps = channelStatus.SubStreamFps;
				SubStreamVideoResolution = channelStatus.SubStreamVideoResolution;
				SubstreamCodec = channelStatus.SubstreamCodec;

				Availability = channelStatus.SliMainStreamVideoOnline;

				MainStreamGopSize = channelStatus.MainStreamGopSize;
				SubStreamGopSize = channelStatus.SubStreamGopSize;

				// A negative size leaves the value null. 1024L makes the product long, e.g. 4096
				// KB gives 4,194,304 bytes.
				if (channelStatus.CacheSizeKb >= 0)
				{
					FrameCacheSize = channelStatus.CacheSizeKb * 1024L;
				}
				MainStreamJitterMs = channelStatus.MainStreamJitterMs;
				SubStreamJitterMs = channelStatus.SubStreamJitterMs;

				IsAudioReceived = channelStatus.IsAudioReceived;

				AnalyticStatus = new AnalyticStatus(channelStatus.AnalyticsStatus);

				// Near-zero fps is skipped so the ratio never divides by about zero. Example: GOP
				// 100 at 25 fps gives 4 and warns. GOP 75 at 25 fps gives exactly 3 and does not.
				if (Math.Abs(channelStatus.MainStreamFps) > 0.01)
				{
					if ((channelStatus.MainStreamGopSize / channelStatus.MainStreamFps) > 3d)
					{
						AllWarnings.Add(new Warning(WarningType.GopTooLong));
					}
				}

				// Latest notification by time. Null when the history is empty.
				ChannelNotification = channelStatus.NotificationHistory
					.OrderByDescending(x => x.Time)
					.FirstOrDefault();

				if (showWarnings)
				{
					if (ignoredWarnings != null)
					{
						// Ignored warnings are keyed by this channel's id. WarningType.All hides
						// every warning. No entry leaves all warnings active.
						WarningType[] ignoredChannelWarnings = ignoredWarnings.GetValueOrDefault(CsObject.GetCsId());
						if (ignoredChannelWarnings != null)
						{
							var ignore = new HashSet<WarningType>(ignoredChannelWarnings);
							if (!ignore.Contains(WarningType.All))
							{
								foreach (Warning warning in AllWarnings.Where(warning => !ignore.Contains(warning.Type)))
								{
									ActiveWarnings.Add(warning);
								}
							}
						}
						else
						{
							foreach (Warning warning in AllWarnings)
							{
								ActiveWarnings.Add(warning);
							}
						}
					}
					else
					{
						foreach (Warning warning in AllWarnings)
						{
							ActiveWarnings.Add(warning);
						}
					}

					// Any active warning raises the row to Warning status.
					if (ActiveWarnings.Any())
					{
						UpdateStatus(TableItemStatus.Warning);
					}

				}

				// Joins the configuration message first, then each active warning's text, with ";
				// ", e.g. "A; B".
				if (Status == TableItemStatus.Warning)
				{
					List<string> warns = new List<string>();

					if (Information != null)
					{
						warns.Add(Information);
					}

					warns.AddRange(ActiveWarnings.Select(activeWarning => activeWarning.Text));
					Information = string.Join("; ", warns);
				}
			}
			else
			{
				// Without channel status, disabled channels show Disabled and enabled attached
				// ones show Unknown. Enabled unattached channels keep their status.
				if (channel.IsEnabled)
				{
					if (channel.ParentId != 0)
					{
						UpdateStatus(TableItemStatus.Unknown);
					}
				}
				else
				{
					UpdateStatus(TableItemStatus.Disabled);
				}
			}
		}

		/// <summary>
		/// Gets the information.
		/// </summary>
		public string Information { get; }

		/// <summary>
		/// Gets the video lost string.
		/// </summary>
		public string VideoLostDurationString { get; }

		/// <summary>
		/// Gets the video lost.
		/// </summary>
		public TimeSpan VideoLostDuration { get; }

		/// <summary>
		/// Gets a value indicating whether the video is lost.
		/// </summary>
		public bool IsVideoLost { get; }

		/// <summary>
		/// Sub Stream video lost duration.
		/// </summary>
		public TimeSpan SubStreamVideoLostDuration { get; }

		/// <summary>
		/// Gets the SubStreamVideoLostDurationString.
		/// </summary>
		public string SubStreamVideoLostDurationString { get; }

		/// <summary>
		/// Gets the StreamBitrate.
		/// </summary>
		public int? StreamBitrate { get; }

		/// <summary>
		/// Gets the StreamFps.
		/// </summary>
		public double? StreamFps { get; }

		/// <summary>
		/// Gets the MainStreamCodec.
		/// </summary>
		public ImageCodec? MainStreamCodec { get; }

		/// <summary>
		/// Gets the IsAttached.
		/// </summary>
		public bool IsAttached => DeviceChannel.ParentId != 0;

		/// <summary>
		/// Gets the IsReplication.
		/// </summary>
		public bool IsReplication => ItemType == ResourceType.VideoChannel
									 && DeviceChannel.ReplicationChannelId != 0;

		/// <summary>
		/// Gets the RecordingStatus.
		/// </summary>
		public string RecordingStatus { get; }

		/// <summary>
		/// Gets the RecordingError.
		/// </summary>
		public int? RecordingError { get; }

		/// <summary>
		/// Gets the SubStreamVideoResolution.
		/// </summary>
		public Size? SubStreamVideoResolution { get; }

		/// <summary>
		/// Gets the MainStreamVideoResolution.
		/// </summary>
		public Size? MainStreamVideoResolution { get; }

		/// <summary>
		/// Gets the SubstreamCodec.
		/// </summary>
		public ImageCodec? SubstreamCodec { get; }

		/// <summary>
		/// Gets the SubstreamBitrate.
		/// </summary>
		public int? SubstreamBitrate { get; }

		/// <summary>
		/// Gets the SubstreamFps.
		/// </summary>
		public double? SubstreamFps { get; }

		/// <summary>
		/// Gets the Availability.
		/// </summary>
		public double? Availability { get; }

		/// <summary>
		/// Gets the StatusTime.
		/// </summary>
		public DateTime? StatusTime { get; }

		/// <summary>
		/// Gets the ServerId.
		/// </summary>
		public int ServerId { get; }

		/// <summary>
		/// Gets the DeviceId.
		/// </summary>
		public int? DeviceId { get; }

		/// <summary>
		/// Gets the SeverStatus.
		/// </summary>
		public ServerStatus SeverStatus { get; }

		/// <summary>
		/// Gets the Host.
		/// </summary>
		public string Host { get; }

		/// <summary>
		/// Gets the Port.
		/// </summary>
		public int? Port { get; }

		/// <summary>
		/// Gets the ModelId.
		/// </summary>
		public int? ModelId { get; }

		/// <summary>
		/// Gets the MainStorageId.
		/// </summary>
		public int? MainStorageId { get; }

		/// <summary>
		/// Gets the SubStreamStorageId.
		/// </summary>
		public int? SubStreamStorageId { get; }

		/// <summary>
		/// Gets the EdgeStreamStorageId.
		/// </summary>
		public int? EdgeStreamStorageId { get; }

		/// <summary>
		/// Gets the MainStreamGopSize.
		/// </summary>
		public int? MainStreamGopSize { get; }

		/// <summary>
		/// Gets the SubStreamGopSize.
		/// </summary>
		public int? SubStreamGopSize { get; }

		/// <summary>
		/// Gets the FrameCacheSize.
		/// </summary>
		public long? FrameCacheSize { get; }

		/// <summary>
		/// Gets the MainStreamJitterMs.
		/// </summary>
		public int? MainStreamJitterMs { get; }

		/// <summary>
		/// Gets the SubStreamJitterMs.
		/// </summary>
		public int? SubStreamJitterMs { get; }

		/// <summary>
		/// Gets the IsAudioReceived.
		/// </summary>
		public bool? IsAudioReceived { get; }

		public AnalyticStatus AnalyticStatus { get; }

		public ChannelNotification ChannelNotification { get; }

		/// <summary>
		/// Gets the channel status.
		/// </summary>
		public ChannelStatus ChannelStatus { get; }

		/// <summary>
		/// Gets the Motion Detection Mode.
		/// </summary>
		public MotionDetectorModes? MotionDetectorMode { get; }

		/// <summary>
		/// Gets the underlying device channel.
		/// </summary>
		public DeviceChannel DeviceChannel { get; }

		private List<Warning> AllWarnings { get; }

		private List<Warning> ActiveWarnings { get; }
	}
}
