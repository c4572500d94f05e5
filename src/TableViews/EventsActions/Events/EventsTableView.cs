/*
 * Builds the Events grid from the shared resource columns, then adds event type, source id and
 * resource parameter id columns from EventsTableItem. It also supplies a banner pairing
 * information and limitation text for the Events view type.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Events
{
    public class EventsTableView : TableView<EventsTableItem, EventsTableViewModel>
    {
        /// <summary>
        /// Each added column is 200 wide and follows the shared columns in chain order. The event
        /// type column shows the enum's display name and sorts on that shown text with the default
        /// string comparer, so ordering is alphabetical by name, not by enum value. The resource
        /// parameter column gets no value for Global events, whose items leave that id null.
        /// </summary>
        public EventsTableView()
        {

            //Add common columns
            GridViewBinder.AddResourceColumns(DatabaseType.Both)
                            .AddColumn(c =>
                                    c.NewTextColumn<EventsTableItem, EventTypes>(
                                    Garvanex.Shell.Properties.Resources.EventsTableView_EventTypeDisplayNameColumn_Caption, 200,
                                    x => x.EventType).FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
                                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer,
                                                                                ColumnSortMode.DisplayText))
                            .AddColumn(c => c.NewTextColumn<EventsTableItem, int?>(
                                    Garvanex.Shell.Properties.Resources.EventsTableView_SourceTitleColumn_Caption, 200,
                                    x => x.SourceId).FormatAsHtmlResource())
                           .AddColumn(c => c.NewTextColumn<EventsTableItem, int?>(
                                    Garvanex.Shell.Properties.Resources.TableColumn_ResourceParameter, 200,
                                    x => x.ResourceParameterId).FormatAsHtmlResource());
            // A new banner view is built on every invocation, with both panes titled by the Events
            // display name and given resource text passed through ToUi.
            BannerDelegate = delegate
            {
                return new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.Events.GetEnumDisplayName(),
                    Resources.EventsTableView_TableViewBanner_Infomration_Content.ToUi()),
                    new LimitiationViewModel(ViewType.Events.GetEnumDisplayName(),
                    Resources.EventsTableView_TableViewBanner_Limitiation_Content.ToUi()))
                };
            };
        }
    }
}
