/*
 * Sets up a read-only, single-select grid that groups rows by category and shows no column
 * headers. The constructor builds three columns: the category HTML caption used for grouping, a
 * 32-wide unbound action column, and the item text. Two grid events then shape the grouping. One
 * custom sort puts rows with no category after the categorized ones. The group caption shows the
 * category text followed by the number of view model items in that category.
 */
using System;
using Garvanex.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Garvanex.Shell.Properties;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using System.Linq.Expressions;
namespace Garvanex.Shell.Views.Common
{
    public class CategorizedItemGridView : GridSelectorViewBase
    {
        public CategorizedItemGridView()
        {
            _gridView.DefaultUi();
            _gridView.DefaultGroupUi();

            GridViewBinder.AddColumn(c => c.NewColumn<CategorizedItemGridItem, string>(GridColumnType.Information, "", 200, x => x.CategoryHtmlText).AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection).SearchWith(Globals.Formatters.HtmlToPlainTextFormatter).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.Custom));
            GridViewBinder.AddColumn(c => c.NewColumn(GridColumnType.Action, String.Empty, 32, UnboundColumnType.String).SetFixedWidth().Search(false).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.Custom));
            GridViewBinder.AddColumn(c => c.NewColumn<CategorizedItemGridItem, string>(GridColumnType.Action, Resources.TitleColumn_Caption, 200, x => x.Text).AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection).SearchWith(Globals.Formatters.HtmlToPlainTextFormatter).CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText));
            _gridView.ColumnAutoWidth(true).RowAutoHeight(true).SingleSelect().Readonly().SetHtmlImages(UiGlobals.ImageStore16.ImageCollection).CapitalizeColumnCaptions();
            // With headers hidden, the group rows are the only category labels the user sees.
            _gridView.OptionsView.ShowColumnHeaders = false;

            // Group index 0 makes the category caption the top-level grouping.
            GridViewBinder.GetColumn<CategorizedItemGridItem, string>(x => x.CategoryHtmlText).GroupIndex = 0;
            // Custom sort mode lets CustomColumnSort decide the order of the groups themselves.
            GridViewBinder.GetColumn<CategorizedItemGridItem, string>(x => x.CategoryHtmlText).SortMode = ColumnSortMode.Custom;
            _gridView.CalculatingGroupRowDisplayText += new EventHandler<GroupRowDisplayTextEventArgs>(_gridView_CalculatingGroupRowDisplayText);
            _gridView.DrawGroupLines = true;
            _gridView.RowColoringMode = RowColoringMode.CategoryAlternating;
            _gridView.CustomColumnSort += new CustomColumnSortEventHandler(_gridView_CustomColumnSort);
        }

        private void _gridView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Only null versus non-null is decided here. With category1 null and category2 "A",
            // Result 1 moves row 1 after row 2. When both are null or both are set, Handled stays
            // false and the grid's normal comparison decides.
            if(e.Column.FieldName == Conventions.PropertyName<CategorizedItemGridItem, string>(x => x.CategoryHtmlText))
            {
                var category1 = ((CategorizedItemGridItem)e.RowObject1).Category;
                var category2 = ((CategorizedItemGridItem)e.RowObject2).Category;
                if(category1 == null && category2 != null)
                {
                    e.Result = 1;
                    e.Handled = true;
                }
                else if(category1 != null && category2 == null)
                {
                    e.Result = -1;
                    e.Handled = true;
                }
            }
        }

        void _gridView_CalculatingGroupRowDisplayText(object sender, GroupRowDisplayTextEventArgs e)
        {
            var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            var viewModel = (GridSelectorViewModelBase<CategorizedItemGridItem>)ViewModel;
            // A group row has no item of its own, so its first data row supplies the category to
            // count.
            var item = (CategorizedItemGridItem)gridView.GetRow(gridView.GetDataRowHandleByGroupRowHandle(e.RowHandle));
            // When no item is found, the grid's default group text is kept.
            if(item != null)
            {
                // Counts across the view model's whole Items list, not just the rows the grid
                // currently shows, matching categories with Object.Equals.
                var items = viewModel.Items.Count(x => Object.Equals(x.Category, item.Category));
                // For a category caption "Cameras" with three matching items, the text becomes
                // "Cameras (3)".
                e.Text = String.Format("{0} ({1})", gridView.GetGroupRowValue(e.RowHandle, e.Column), items);
            }
        }
    }
}
