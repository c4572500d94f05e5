/*
 * Sets up the grid columns of the monitoring devices table, whose rows are
 * DevicesResourceTableItem objects. The constructor starts from the standard resource columns for
 * the Monitoring database. It then chains further columns for status, server, device model, status
 * time, information, host and port. Each of these columns reads one row property. Formatters turn
 * raw values into display text, and several columns export and sort by that text.
 */
using System.Linq.Expressions;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using DevExpress.XtraEditors.Repository;
using ColumnSortMode = DevExpress.XtraGrid.ColumnSortMode;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Devices
{
	/// <summary>
	/// The view model type is DevicesTableViewModel. Apart from the constructor's column setup, the
	/// class declares no members of its own.
	/// </summary>
	public class DevicesTableView : TableView<DevicesResourceTableItem, DevicesTableViewModel>
	{
		/// <summary>
		/// The constructor does nothing but build columns, so a new column needs both a row
		/// property and an AddColumn entry here.
		/// </summary>
		public DevicesTableView()
		{

            // The status, model and status time columns export their formatted display text rather
            // than raw values. The model and information columns sort by display text with the
            // default string comparer, so models sort by displayed name rather than numeric id.
            // Server ids render as HTML resources, host renders as plain text, and port is
            // right-aligned.
            GridViewBinder.AddResourceColumns<DevicesResourceTableItem>(CentralServer.DatabaseType.Monitoring)
				.AddColumn(c => c.NewTextColumn<DevicesResourceTableItem, TableItemStatus>(
						Properties.Resources.DevicesTableView_Monitoring_TableItemStatusColumn_Caption, 100,
						x => x.Status
					).FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
					.Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
				.AddColumn(c => c.NewTextColumn<DevicesResourceTableItem, int>(
					Properties.Resources.DevicesTableView_Monitoring_ServerTitleColumn_Caption, 200, x => x.ServerId).FormatAsHtmlResource())
				
                .AddColumn(c => c.NewTextColumn<DevicesResourceTableItem, int>(
                        Properties.Resources.DevicesTableView_Monitoring_DevicesModelColumn_Caption, 200,
                        x => x.DeviceModelId)
                    .FormatWith(Globals.Formatters.DeviceModelDisplayNameFormatter)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
					.Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
				.AddColumn(c => c.NewTextColumn<DevicesResourceTableItem, System.DateTime?>(
						Properties.Resources.DevicesTableView_Monitoring_StatusTimeColumn_Caption, 100, x => x.StatusTime).FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                        .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
				.AddColumn(c => c.NewColumn<DevicesResourceTableItem, string>(
					Properties.Resources.DevicesTableView_Monitoring_Informtion_Caption, 200, x => x.Information).CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
					.AddColumn(c => c.NewTextColumn<DevicesResourceTableItem, string>(
						Properties.Resources.DevicesTableView_HostColumn_Caption, 200,
						x => x.Host).FormatAsText())
                .AddColumn(c => c.NewTextColumn<DevicesResourceTableItem, int?>(
                    Properties.Resources.DevicesTableView_PortColumn_Caption, 100,
                    x => x.Port).AlignText(DevExpress.Utils.HorzAlignment.Far, true));
		}
	}
}
