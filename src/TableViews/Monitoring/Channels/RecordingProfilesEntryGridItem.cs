/*
 * Represents one grid row, set once by the constructor, that pairs a channel stream type with a
 * single recording profile id.
 */
namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	using CentralServer;

	public class RecordingProfilesEntryGridItem : TableItem
	{
		public RecordingProfilesEntryGridItem(ChannelStreamType channelStreamType, int recordingProfileId)
		{
			this.ChannelStreamType = channelStreamType;
			this.RecordingProfileId = recordingProfileId;
		}

		public ChannelStreamType ChannelStreamType { get; private set; }
		public int RecordingProfileId { get; private set; }
	}
}
