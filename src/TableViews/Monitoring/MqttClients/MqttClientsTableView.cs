/*
 * Sets up the grid for the MQTT client monitoring table and the banner shown above it. The columns
 * are bound to MqttClientsResourceTableItem properties and follow the standard resource columns.
 * The banner carries information and limitation texts, both titled with the MqttClients view name.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using CentralServer;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraGrid;
using System;

namespace Garvanex.Shell.Views.TableViews.Monitoring.MqttClients
{
	/// <summary>
	/// Grid table view for mqtt clients.
	/// </summary>
	public class MqttClientsTableView : TableView<MqttClientsResourceTableItem, MqttClientsTableViewModel>
	{
		public MqttClientsTableView()
		{
			// Each formatted column exports its display text, so exported values match what the
			// grid shows rather than raw enums, ids or error codes. The error column also sorts by
			// display text with a string comparer, so order follows the formatted message and not
			// the numeric code.
			GridViewBinder.AddResourceColumns<MqttClientsResourceTableItem>(DatabaseType.CentralServer)
				.AddColumn(c => c.NewTextColumn<MonitoringResourceTableItem, TableItemStatus>(
					Properties.Resources.DevicesTableView_Monitoring_TableItemStatusColumn_Caption, 100, x => x.Status)
					.FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
					.Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText)
					)
				.AddColumn(c => c.NewTextColumn<MqttClientsResourceTableItem, int?>(Properties.Resources.TableColumn_Server, 200, x => x.ServerId)
					.FormatAsHtmlResource())
				.AddColumn(c => c.NewTextColumn<MqttClientsResourceTableItem, int?>(Properties.Resources.ErrorCaption, 200, x => x.Error)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
					.FormatWith(Globals.Formatters.ResultFormatter)
					.Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
				.AddColumn(c => c.NewTextColumn<MqttClientsResourceTableItem, DateTime?>(Properties.Resources.TableView_StatusTimeColumn_Caption, 100, x => x.StatusTime)
					.FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
					.Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText))
				.AddColumn(c => c.NewTextColumn<MqttClientsResourceTableItem, string>(Properties.Resources.Column_Caption_Additional_information, 200, x => x.ErrorText)
					.CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText)
					.Do(x => x.GridColumn.ColumnEdit.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText));

			// The delegate creates a new banner view and view model on every call instead of
			// reusing one instance.
			BannerDelegate = () => new TableViewBannerView {
				ViewModel = new TableViewBannerViewModel(new InformationViewModel(ViewType.MqttClients.GetEnumDisplayName(), Properties.Resources.MqttClientsTableView_TableViewBanner_Infomration_Content.ToUi()),
													 new LimitiationViewModel(ViewType.MqttClients.GetEnumDisplayName(), Properties.Resources.MqttClientsTableView_TableViewBanner_Limitiation_Content.ToUi())) };
		}
	}
}
