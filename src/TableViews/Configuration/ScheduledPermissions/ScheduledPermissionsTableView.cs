/*
 * Builds the grid columns for scheduled permission rows: recipient, resource, start, end and
 * permissions, each bound to a property of the row item. Ids are shown as HTML resources and
 * compared as strings, and times arrive already converted to UI time by the row.
 */
using System;
using System.Linq.Expressions;

using Garvanex.Controls.Grids.Helpers;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Shell.Views.TableViews.Configuration.ScheduledPermissions
{
    public class ScheduledPermissionsTableView : TableView<ScheduledPermissionsTableItem, ScheduledPermissionsTableViewModel>
    {
        public ScheduledPermissionsTableView()
        {
            // Both time columns set the editor's export mode to display text, so exports carry the
            // formatted date rather than the raw DateTime value. The permissions column shows the
            // string the row built once in its constructor, with no extra formatter.
            GridViewBinder.AddColumn(c => c.NewTextColumn<ScheduledPermissionsTableItem, int>(Properties.Resources.Caption_Recipient, 200, x => x.RecipientId)
                                           .FormatAsHtmlResource()
                                           .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                            .AddColumn(c => c.NewTextColumn<ScheduledPermissionsTableItem, int>(Properties.Resources.ResourceColumn_Caption, 200, x => x.ResourceId)
                                             .FormatAsHtmlResource()
                                             .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                            .AddColumn(c => c.NewTextColumn<ScheduledPermissionsTableItem, DateTime>(Properties.Resources.Caption_StartTime, 200, x => x.StartTime)
                                             .FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                            .AddColumn(c => c.NewTextColumn<ScheduledPermissionsTableItem, DateTime>(Properties.Resources.Caption_EndTime, 200, x => x.EndTime)
                                             .FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                            .AddColumn(c => c.NewTextColumn<ScheduledPermissionsTableItem, string>(Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Permissions, 200, x => x.Permissions));
        }
    }
}
