/*
 * Defines the servers grid. The constructor declares the columns in display order and keeps
 * binders for the six local and internet address columns, so the row-cell style handler can
 * recognize them later. When a row's item carries an address warning flag, the handler paints the
 * matching address cells red. The failover cluster and network columns are allowed only when their
 * features are present. The VA history database column renders its id through shared object
 * formatters.
 */
using System.Drawing;
using Garvanex.Controls.Grids.Helpers;
using static Garvanex.Controls.UiGlobals;
using CentralServer;
using Csc.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Shell.Properties;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.Configuration.Servers
{
	public class ServersTableView : TableView<ServersTableItem, ServersTableViewModel>
	{
		/// <summary>
		/// These binders are assigned inside the AddColumn lambdas during construction. They exist
		/// so the cell style handler can compare e.Column with their GridColumn.
		/// </summary>
		private GridColumnBinder _internetHttpPortColumnBinder;
		private GridColumnBinder _internetIpColumnBinder;
		private GridColumnBinder _internetVmsPortColumnBinder;
		private GridColumnBinder _localHttpPortColumnBinder;
		private GridColumnBinder _localIpColumnBinder;
		private GridColumnBinder _localVmsPortColumnBinder;

		public ServersTableView()
		{
			GridViewBinder.AddResourceColumns<ServersTableItem>()
				.AddColumn(c => c.NewTextColumn<ServersTableItem, int?>(
						            Properties.Resources.ServersTableView_FailoverClusterColumn_Caption,
						            200,
						            x => x.FailoverCluserId)
				                .FormatAsHtmlResource()
				                .SetAllowed(Globals.Features.Contains(Feature.FailoverCluster)))
				.AddColumn(c => c.NewTextColumn<ServersTableItem, int?>(
						            Properties.Resources.ServersTableView_NetworkColumn_Caption,
						            200,
						            x => x.NetworkId)
				                .FormatAsHtmlResource()
				                .SetAllowed(Globals.Features.Contains(Feature.Network)))
				.AddColumn(c => _localIpColumnBinder = c.NewTextColumn<ServersTableItem, string>(
						            Properties.Resources.ServersTableView_Local_IPColumn_Caption,
						            200,
						            x => x.LocalIp)
				                .CompareWith(Comparers.NaturalStringComparer))
				.AddColumn(c => _localVmsPortColumnBinder = c.NewTextColumn<ServersTableItem, int?>(
						            Properties.Resources.ServersTableView_Local_VmsColumn_Caption,
						            200,
						            x => x.LocalVmsPort)
				                .AlignText(HorzAlignment.Far))
				.AddColumn(c => _localHttpPortColumnBinder = c.NewTextColumn<ServersTableItem, int?>(
						            Properties.Resources.ServersTableView_Local_HttpColumn_Caption,
						            200,
						            x => x.LocalHttpPort)
				                .AlignText(HorzAlignment.Far))
				.AddColumn(c => _internetIpColumnBinder = c.NewTextColumn<ServersTableItem, string>(
						            Properties.Resources.ServersTableView_Internetl_IPColumn_Caption,
						            200,
						            x => x.InternetIp)
				                .CompareWith(Comparers.NaturalStringComparer))
				.AddColumn(c => _internetVmsPortColumnBinder = c.NewTextColumn<ServersTableItem, int?>(
						            Properties.Resources.ServersTableView_Internet_VmsColumn_Caption,
						            200,
						            x => x.InternetVmsPort)
				                .AlignText(HorzAlignment.Far))
				.AddColumn(c => _internetHttpPortColumnBinder = c.NewTextColumn<ServersTableItem, int?>(
						            Properties.Resources.ServersTableView_Internet_HttpColumn_Caption,
						            200,
						            x => x.InternetHttpPort)
				                .AlignText(HorzAlignment.Far))
				.AddColumn(c => c.NewTextColumn<ServersTableItem, int?>(
						            Properties.Resources.VAHistgoryDatabaseColumn_Caption,
						            200,
						            x => x.VAHistoryDatabaseId)
				                .FormatAsHtml()
				                .FormatWith(Globals.Formatters.CsObjectHtmlFormatter, $"{CSObjectTypes.VAHistoricalViewingDatabase}")
				                .TextExportWith(Globals.Formatters.CsObjectFormatter, $"{CSObjectTypes.VAHistoricalViewingDatabase}"));

			// RowCellStyle runs per cell and produces the red warning text below. The
			// CustomDrawCell handler is attached alongside it.
			_gridView.RowCellStyle += _gridView_RowCellStyle;
			_gridView.CustomDrawCell += GridView_CustomDrawCell_ImageType;

			ViewModelBinding += ServersTableView_ViewModelBinding;
			ViewModelUnbinding += ServersTableView_ViewModelUnbinding;
		}

		private void ServersTableView_ViewModelUnbinding(object sender, System.EventArgs e)
		{
		}

		private void ServersTableView_ViewModelBinding(object sender, System.EventArgs e)
		{
		}

		private void _gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
		{
			// A handle with no ServersTableItem behind it yields null, and the cell keeps its
			// default styling.
			var item = _gridView.GetRow(e.RowHandle) as ServersTableItem;
			if (item == null)
			{
				return;
			}

			// Local and internet warnings are checked independently, so one row can have red cells
			// in both column sets. A null flag counts as no warning.
			if (item.HasLocalAddressWarning == true)
			{
				if (e.Column == _localIpColumnBinder?.GridColumn)
				{
					e.Appearance.ForeColor = Color.Red;
				}
				else if (e.Column == _localVmsPortColumnBinder?.GridColumn)
				{
					e.Appearance.ForeColor = Color.Red;
				}
				else if (_localHttpPortColumnBinder != null && e.Column == _localHttpPortColumnBinder?.GridColumn)
				{
					e.Appearance.ForeColor = Color.Red;
				}
			}

			// From here on only the internet columns can change. Each match returns early, since a
			// cell belongs to exactly one column.
			if (item.HasInternetAddressWarning != true)
			{
				return;
			}

			if (e.Column == _internetIpColumnBinder?.GridColumn)
			{
				e.Appearance.ForeColor = Color.Red;
				return;
			}

			if (e.Column == _internetVmsPortColumnBinder?.GridColumn)
			{
				e.Appearance.ForeColor = Color.Red;
				return;
			}

			if (e.Column == _internetHttpPortColumnBinder?.GridColumn)
			{
				e.Appearance.ForeColor = Color.Red;
			}
		}
	}
}
