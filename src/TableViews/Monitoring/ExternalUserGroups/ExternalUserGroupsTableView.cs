/*
 * Defines the grid columns for the external user group monitoring table, whose rows come from
 * ExternalUserGroupsTableViewModel. After the shared resource columns it adds status, error,
 * status time and additional information columns. Each of these exports its formatted display text
 * rather than the raw value.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalUserGroups;

/// <summary>
/// TableView for external user groups
/// </summary>
public class ExternalUserGroupsTableView : TableView<ExternalUserGroupResourceTableItem, ExternalUserGroupsTableViewModel>
{
    #region Constructors (1) 

    public ExternalUserGroupsTableView()
    {
        // Status is bound through the MonitoringResourceTableItem base type and shown by enum
        // display name. Error goes through ResultFormatter and sorts by the shown text rather than
        // the numeric code. The additional information column shows ErrorText and also sorts as
        // display text.
        GridViewBinder
                .AddResourceColumns(DatabaseType.CentralServer)
                .AddColumn(c => c.NewTextColumn<MonitoringResourceTableItem, TableItemStatus>(Resources.DevicesTableView_Monitoring_TableItemStatusColumn_Caption, 100, x => x.Status)
                                .FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                                .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ExternalUserGroupResourceTableItem, int?>(Resources.ErrorCaption, 200, x => x.Error)
                                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                                .FormatWith(Globals.Formatters.ResultFormatter)
                                .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ExternalUserGroupResourceTableItem, System.DateTime?>(Resources.TableView_StatusTimeColumn_Caption, 100, x => x.StatusTime)
                                .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                                .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<ExternalUserGroupResourceTableItem, string>(Resources.Column_Caption_Additional_information, 200, x => x.ErrorText)
                                .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
                                .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText));
    }

    #endregion Constructors 
}
