/*
 * Flattens a channel's active recording profiles into grid rows. Setting TableItem stores the
 * channel and starts a refresh. GetDataAsync then walks ChannelStatus.ActiveRecordingProfiles,
 * ordered by stream-type key, and produces one row for each profile id under that stream type.
 */
namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	using System;
	using System.Threading;
	using System.Threading.Tasks;

	using Garvanex.Controls.Grids;
	using CentralServer;
	using System.Collections.Generic;
	using System.Linq;

	public class RecordingProfilesEntryDetailViewModel : BaseTableViewModel<RecordingProfilesEntryGridItem>
	{
		ChannelsTableItem _tableItem;

		public string Caption
		{
			// This throws if it is read before TableItem has been set.
			get { return _tableItem.Title; }
		}

		public ChannelsTableItem TableItem
		{
			get { return _tableItem; }
			set
			{
				_tableItem = value;
				// The refresh is not awaited, so the setter returns before the rows are loaded.
				RefreshAsync(CancellationToken.None);
			}
		}

		protected override async Task<BaseTableViewModel<RecordingProfilesEntryGridItem>.GetDataResponse> GetDataAsync(
		BaseTableViewModel<RecordingProfilesEntryGridItem>.GetDataOptions options, 
		CancellationToken cancellationToken)
		{
			List<RecordingProfilesEntryGridItem> recordingProfileEntries  = new List<RecordingProfilesEntryGridItem>();
			// A channel with no status produces an empty table rather than an error.
			if (_tableItem.ChannelStatus == null)
			{
            
				return await Task.FromResult(new GetDataResponse(recordingProfileEntries));

			}

			// Example: if stream B maps to profiles 3 and 1 and stream A maps to 7, the rows are
			// A/7, B/3, B/1. Keys are sorted, and the ids keep their stored order.
			foreach (var entry in _tableItem.ChannelStatus.ActiveRecordingProfiles.OrderBy(x => x.Key))
			{
				foreach (var profileId in entry.Value)
				{
					recordingProfileEntries.Add(new RecordingProfilesEntryGridItem(entry.Key, profileId));
				}
			}

			return new GetDataResponse(recordingProfileEntries);
		}
	}
}
