/*
 * Grid for the cyber-security report rows. It has a dummy filler column that carries the row image
 * and groups rows by SourceType, an HTML-drawn Source column, and a Problem column, both compared
 * with the default string comparer. The grid is read-only and multi-select, keeps all groups
 * expanded on screen, and expands every group and detail when printed.
 */
namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
	using Garvanex.Controls.Grids.CustomGrid;
	using Garvanex.Controls.Grids.Helpers;
	using Garvanex.Controls;
	using static Garvanex.Controls.UiGlobals;
	using Garvanex.Shell.Views.TableViews;
	using DevExpress.Utils;
	using DevExpress.XtraGrid.Columns;

	public class CyberSecurityReportGridView : BaseTableView<CyberSecurityReportGridItem>
	{
		public CyberSecurityReportGridView()
		{
			_gridView.DefaultUi();
			_gridView.DefaultGroupUi();

			// The image column sits on a zero-width filler column that is left out of printing;
			// its grouping key is the numeric SourceType, not the image.
			TableExtensions.AddImageTypeColumn
			(
				GridViewBinder.AddColumn(c => c.NewFillerColumn(0, "_dummy").Do(x =>
				{
					x.GridColumn.OptionsColumn.Printable = DefaultBoolean.False;
				})),
				property: x => x.ImageType,
				groupingProperty: i => i.SourceType
			)
			.AddColumn(c =>

				c.NewTextColumn
				(
					"Source",
					200,
					x => x.Source
				)
				.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
				.CompareWith(UiGlobals.Comparers.DefaultStringComparer)
				)
			.AddColumn(c =>
				c.NewTextColumn
				(
					"Problem",
					200,
					x => x.Problem
				)
				.CompareWith(UiGlobals.Comparers.DefaultStringComparer)
				);

			_gridView
				.ColumnAutoWidth()
				.MultiSelect()
				.Readonly()
				.SetHtmlImages(UiGlobals.ImageStore16.ImageCollection)
				.CapitalizeColumnCaptions();
			_gridView.DrawGroupLines = true;
			_gridView.RowColoringMode = RowColoringMode.RowPropColoring;
			_gridView.OptionsBehavior.SmartVertScrollBar = false;
			_gridView.IsGroupHotTrackEnabled = true;
			_gridView.IsHotTrackEnabled = true;
			_gridView.OptionsBehavior.KeepGroupExpandedOnSorting = true;
			// Groups open as soon as the data loads and stay open when the user re-sorts.
			_gridView.OptionsBehavior.AutoExpandAllGroups = true;
			_gridView.SetInvertUseRowsKeeper(true);
			_gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
			_gridView.OptionsBehavior.SmartVertScrollBar = true;
			// Printed output expands every group and detail, whatever is collapsed on screen.
			_gridView.OptionsPrint.ExpandAllGroups = true;
			_gridView.OptionsPrint.ExpandAllDetails = true;
		}
	}
}
