/*
 * Defines the grid for status-problem rows, with date, error-code and additional-information
 * columns, each using a shared formatter. The date column is sorted newest first. A row-style
 * handler paints critical problems in the critical notification colour.
 */
namespace Garvanex.Shell.Views.TableViews.Monitoring.Common
{
	using System;

	using DevExpress.Data;
	using DevExpress.XtraGrid.Views.Grid;

	using Garvanex.Controls;

	public class StatusProblemGridView : BaseTableView<StatusProblemGridItem>
	{
		public StatusProblemGridView()
		{
			GridViewBinder.AddColumn(_ =>
				_.NewTextColumn<StatusProblemGridItem, DateTime?>(Garvanex.Shell.Properties.Resources
						.ChannelsTableView_Date_Caption, 200, x => x.Time)
					.FormatWith(Globals.Formatters.GeneralDateTimeFormatter));

			GridViewBinder.AddColumn(_ =>
				_.NewTextColumn<StatusProblemGridItem, int?>(Properties.Resources.ErrorCaption, 100, x => x.Error)
					.FormatWith(Globals.Formatters.ResultFormatter));

			GridViewBinder.AddColumn(_ =>
				_.NewTextColumn<StatusProblemGridItem, string>(Garvanex.Shell.Properties.Resources
					.Column_Caption_Additional_information, 100, x => x.ErrorText)
					.FormatWith(Globals.Formatters.Default));
			
			// The grid sorts by Time in descending order, whatever order the view model supplies.
			GridViewBinder.GetColumn<StatusProblemGridItem, DateTime?>(x => x.Time).SortOrder = ColumnSortOrder.Descending;
			this._gridView.RowStyle += this.GridView_RowStyle;
		}

		private void GridView_RowStyle(object sender, RowStyleEventArgs e)
		{
			var gridView = (GridView)sender;
			// The as cast yields null for anything that is not a StatusProblemGridItem, and such
			// rows keep the default style.
			var treeListNode = gridView.GetRow(e.RowHandle) as StatusProblemGridItem;
			if (treeListNode != null && treeListNode.IsCritical)
			{
				e.Appearance.ForeColor = UiGlobals.CriticalNotificationColor;
				// HighPriority makes this colour take precedence over the grid's other row
				// appearances.
				e.HighPriority = true;
			}
		}
	}
}
