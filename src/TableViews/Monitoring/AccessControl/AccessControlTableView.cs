/*
 * Defines the access-control monitoring grid. It shows the shared resource columns followed by
 * host, port, status, state and status-time columns. A banner carries information and limitation
 * text for the access-control view type.
 */
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews.Monitoring.Databases;

namespace Garvanex.Shell.Views.TableViews.Monitoring.AccessControl
{
    public class AccessControlTableView : TableView<AccessControlResourceTableItem, AccessControlTableViewModel>
    {
        public AccessControlTableView()
        {
            // Each added column reads one property of AccessControlResourceTableItem. The status
            // uses the enum display-name formatter, and the status time uses the general date-time
            // formatter. Status, State and StatusTime export their display text, so exported data
            // holds the formatted status name and date rather than raw values.
            GridViewBinder.AddResourceColumns<AccessControlResourceTableItem>()
              .AddColumn(c => c.NewTextColumn<AccessControlResourceTableItem, string>(Resources.HostTitle_DisplayName, 100, x => x.Host).FormatAsText())
              .AddColumn(c => c.NewTextColumn<AccessControlResourceTableItem, int?>(Resources.PortTitle_DisplayName, 50, x => x.Port).FormatAsNumeric())
              .AddColumn(c => c.NewTextColumn<AccessControlResourceTableItem, TableItemStatus>(Resources.TableView_StatusColumn_Caption, 100, x => x.Status).FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter).Do(x => { x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText; }))
              .AddColumn(c => c.NewTextColumn<AccessControlResourceTableItem, string>(Resources.StateColumn_Caption, 200, x => x.State).Do(x => { x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText; }))
              .AddColumn(c => c.NewTextColumn<AccessControlResourceTableItem, System.DateTime?>(Resources.TableView_StatusTimeColumn_Caption, 100, x => x.StatusTime).FormatWith(Garvanex.Shell.Globals.Formatters.GeneralDateTimeFormatter).Do(x => { x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText; }));

            // The banner is built through a delegate, so a new banner view with new information
            // and limitation view models is created each time the delegate is invoked, not when
            // the table view is constructed.
            BannerDelegate = () => new TableViewBannerView()
            {
                ViewModel = new TableViewBannerViewModel(
                new Garvanex.Shell.Views.Common.InformationViewModel(
                    ViewType.AccessControl.GetEnumDisplayName(),
                    Resources.AccessControlTableView_TableViewBanner_Infomration_Content.ToUi()),
                new Garvanex.Shell.Views.Common.LimitiationViewModel(
                    ViewType.AccessControl.GetEnumDisplayName(),
                    Resources.ReprotsTableView_TableViewBanner_Limitiation_Content.ToUi()
                    )
                )
            };
        }
    }
}
