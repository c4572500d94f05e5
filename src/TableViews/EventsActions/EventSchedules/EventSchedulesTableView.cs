/*
 * Sets up the event schedules table view. Its constructor registers the video-database resource
 * columns for EventSchedulesTableItem and supplies a factory for the table's banner.
 */
using Garvanex.Shell.Properties;
using CentralServer;
using Garvanex.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventSchedules
{
	public class EventSchedulesTableView : TableView<EventSchedulesTableItem, EventSchedulesTableViewModel>
    {
		public EventSchedulesTableView()
		{
			GridViewBinder.AddResourceColumns<EventSchedulesTableItem>(DatabaseType.VideoDatabase);

			// Each call of the delegate builds a new banner. The banner pairs an information
			// message and a limitation message, both titled with the EventSchedules view's display
			// name.
			BannerDelegate =
				() =>
					new TableViewBannerView
					{
						ViewModel = new TableViewBannerViewModel(
							new InformationViewModel(
								ViewType.EventSchedules.GetEnumDisplayName(),
								Resources.EventSchedulesTableView_TableViewBanner_Infomration_Content.ToUi()),
							new LimitiationViewModel(
								ViewType.EventSchedules.GetEnumDisplayName(),
								Resources.EventSchedulesTableView_TableViewBanner_Limitiation_Content.ToUi()))
					};

		}
    }
}
