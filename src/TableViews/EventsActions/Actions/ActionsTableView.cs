/*
 * Builds the Actions grid from the shared resource columns, then adds columns for action type,
 * target id and resource parameter id read from ActionsTableItem. It also supplies a banner that
 * pairs information and limitation text for the Actions view type.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Actions
{
    public class ActionsTableView : TableView<ActionsTableItem, ActionsTableViewModel>
    {
        /// <summary>
        /// The three action columns are added in chain order after the shared resource columns, and
        /// each is 200 wide. The type column shows the enum's display name and sorts on that shown
        /// text with the default string comparer, so rows order alphabetically by name rather than
        /// by the enum's numeric value.
        /// </summary>
        public ActionsTableView()
        {

            //Add common columns
            GridViewBinder.AddResourceColumns(DatabaseType.Both)
                            .AddColumn(c =>
                                    c.NewTextColumn<ActionsTableItem, ActionTypes>(
                                    Garvanex.Shell.Properties.Resources.ActionsTableView_ActionTypeDisplayNameColumn_Caption, 200,
                                    x => x.ActionType).FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
                                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer,
                                                                                 ColumnSortMode.DisplayText))
                            .AddColumn(c => c.NewTextColumn<ActionsTableItem, int?>(
                                    Garvanex.Shell.Properties.Resources.ActionsTableView_TargetTitleColumn_Caption, 200,
                                    x => x.TargetId).FormatAsHtmlResource())
                           .AddColumn(c => c.NewTextColumn<ActionsTableItem, int?>(
                                    Garvanex.Shell.Properties.Resources.TableColumn_ResourceParameter, 200,
                                    x => x.ResourceParameterId).FormatAsHtmlResource());
            // The delegate builds a fresh banner view and view model each time it is invoked, not
            // once in the constructor. Both panes take the Actions display name as title and
            // resource text passed through ToUi.
            BannerDelegate = delegate
            {
                return new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                    new InformationViewModel(ViewType.Actions.GetEnumDisplayName(),
                    Garvanex.Shell.Properties.Resources.ActionsTableView_TableViewBanner_Infomration_Content.ToUi()),
                    new LimitiationViewModel(ViewType.Actions.GetEnumDisplayName(),
                    Garvanex.Shell.Properties.Resources.ActionsTableView_TableViewBanner_Limitiation_Content.ToUi()))
                };
            };
        }
    }
}
