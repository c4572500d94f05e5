/*
 * Defines the grid for recording-profile rows with two columns. The first is the stream type,
 * shown through the enum display-name formatter at width 100. The second is the profile id at
 * width 200, formatted as an HTML resource.
 */
namespace Garvanex.Shell.Views.TableViews.Monitoring.Channels
{
	using Garvanex.Controls;
	using CentralServer;
	using Csc.Infrastructure.Bindings.Commands;
	using Garvanex.Shell.Helpers;

	public class RecordingProfilesEntryGridView : BaseTableView<RecordingProfilesEntryGridItem>
	{
		public RecordingProfilesEntryGridView()
		{
			GridViewBinder.AddColumn(_ =>
				_.NewTextColumn<RecordingProfilesEntryGridItem, ChannelStreamType>(Garvanex.Shell.Properties.Resources.Column_Stream, 100, x => x.ChannelStreamType)
					.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

			GridViewBinder.AddColumn(_ =>
				_.NewTextColumn<RecordingProfilesEntryGridItem, int>(Garvanex.Shell.Properties.Resources
						.RecordingScheduleDetailView_ProfileIdColumn_Caption, 200, x => x.RecordingProfileId)
					.FormatAsHtmlResource());
		}		
	}
}
