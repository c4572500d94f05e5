/*
 * Builds the grid for archive statistics rows: the constructor registers twelve columns through
 * one fluent binder chain, each bound to a property of the row item and given a caption, width,
 * formatter and options, then hooks row double-clicks. A double-click runs the view model's action
 * tagged "View", but only after the view is bound to a view model.
 */
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class ArchiveStatsTableView : TableView<ArchiveStatsTableItem, ArchiveStatsTableViewModel>
    {
        public ArchiveStatsTableView()
        {
            // Order in the chain is column order. The icon column hides its caption, keeps a fixed
            // width of 30, is excluded from search and printing, sorts and groups by ImageType
            // itself and cannot be moved, like the channel column. The server column exists only
            // when the ServerInfo feature is present and starts hidden. Formatted columns export
            // their display text, so exports show formatted dates, durations, status names and
            // byte sizes instead of raw values. Byte-size columns are left-aligned.
            GridViewBinder.AddColumn(c => c.NewColumn(GridColumnType.Image, Resources.IconColumn_Caption, 30,
                x => x.ImageType).HideCaption().FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter).AllowHtmlDraw().SetFixedWidth().Search(false).Do(x => x.GridColumn.OptionsColumn.Printable = DevExpress.Utils.DefaultBoolean.False).Do(x => x.GridColumn.FieldNameSortGroup = nameof(ArchiveStatsTableItem.ImageType)).Do(x => x.GridColumn.OptionsColumn.AllowMove = false)).
        AddColumn(c => c.NewTextColumn(Resources.ArchiveStatsTableView_Channel_FieldName, 200,
                x => x.ChannelTitle).CompareWith(UiGlobals.Comparers.DefaultStringComparer).Do(x => x.GridColumn.OptionsColumn.AllowMove = false)).
            AddColumn(c => c.NewTextColumn(Resources.ChannelsTableView_Monitoring_TableItemStatusColumn_Caption, 100,
                x => x.Status).FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)).
            AddColumn(c => c.NewTextColumn(Resources.ServerTitle_DisplayName, 200,
                x => x.ServerId).FormatAsHtmlResource().SetAllowed(Globals.Features.Contains(Feature.ServerInfo)).Do(x => x.GridColumn.Visible = false)).
            AddColumn(c => c.NewTextColumn(Resources.ArchiveStatsTableView_BeginDate_FieldName, 200,
                   x => x.BeginTime).FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)).
                   AddColumn(c => c.NewTextColumn(Resources.ArchiveStatsTableView_EndDate_FieldName, 200,
                   x => x.EndTime).FormatWith(Globals.Formatters.GeneralDateTimeFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)).
                   AddColumn(c => c.NewTextColumn(Resources.ArchiveStatsTableView_Duration_FieldName, 200,
                   x => x.Duration).FormatWith(Globals.Formatters.TimespanFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)).
                   AddColumn(c => c.NewTextColumn(Resources.ArchiveStatsTableView_DataDuration_FieldName, 200,
                   x => x.DataDuration).FormatWith(Globals.Formatters.TimespanFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)).
                   AddColumn(c => c.NewTextColumn(Resources.ArchiveStatsTableView_DataSize_FieldName, 100,
                   x => x.DataSize).FormatWith(Globals.Formatters.BinaryBytesFormatter).AlignText(DevExpress.Utils.HorzAlignment.Near).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)).
                   AddColumn(c => c.NewTextColumn(Resources.ArchiveStatsTableView_DataSizePerDay_FieldName, 100,
                   x => x.DataSizePerDay).FormatWith(Globals.Formatters.BinaryBytesFormatter).AlignText(DevExpress.Utils.HorzAlignment.Near).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)).
                   AddColumn(c => c.NewTextColumn(Resources.ArchiveStatsTableView_ProtectedInterval_FieldName, 200,
                   x => x.ProtectedInterval).FormatWith(Globals.Formatters.TimespanFormatter).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText)).
                   AddColumn(c => c.NewTextColumn(Resources.ArchiveStatsTableView_ProtectedDataSize_FieldName, 100,
                   x => x.ProtectedDataSize).FormatWith(Globals.Formatters.BinaryBytesFormatter).AlignText(DevExpress.Utils.HorzAlignment.Near).Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText));
            // Subscribed after the columns are built, so double-clicks can only reach a grid that
            // already has its full column set.
            _gridView.RowDoubleClicked += _gridView_RowDoubleClicked;
        }

        /// <summary>
        /// Maps a double-click on any row to the "View" action; the clicked row is not read here,
        /// so the action works from whatever the view model already treats as current.
        /// </summary>
        private void _gridView_RowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            // The actions come from TableViewModel, so nothing is looked up until a view model is
            // bound.
            if (IsBound)
            {
                // Takes the first action whose Tag equals "View" by object.Equals; if none
                // matches, action is null and the click does nothing. The action is executed with
                // a null parameter.
                var action = TableViewModel.Actions.FirstOrDefault(x => Equals(x.Tag, "View"));
                action?.Execute(null);
            }
        }
    }
}
