/*
 * Builds a grid selector that lists CategorizedDeviceModel items in four columns: a narrow
 * untitled column, vendor, model title and category. Rows are grouped by the category column, and
 * the group-row paint handler replaces each category group's caption with a resource text chosen
 * from the category value. After every focus change the rows currently laid out are redrawn.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;
using DevExpress.Data;

namespace Garvanex.Shell.Views.Common
{
    public class CategorizedModelSelectorViewBase : GridSelectorViewBase
    {
        /// <summary>
        /// Kept so the constructor can group on this column and the group-row handler can tell its
        /// group rows from others.
        /// </summary>
        GridColumnBinder _categoryColumn;

        public CategorizedModelSelectorViewBase()
        {
            _gridView.DefaultGroupUi();

            // The vendor and model columns sort with the shared default string comparer; the first
            // column is only 16 wide against 200 for the rest.
            GridViewBinder
              .AddColumn(c => c.NewColumn(GridColumnType.TypeText, Resources.GridColumn_Caption_Empty, 16, UnboundColumnType.Object))
              .AddColumn(c => c.NewColumn<CategorizedDeviceModel, string>(GridColumnType.TypeText, Resources.CategorizedModelSelectorViewBase_GridColumn_Vendor, 200, UnboundColumnType.String, x => x.DeviceModel.Vendor)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
              .AddColumn(c => c.NewColumn<CategorizedDeviceModel, string>(GridColumnType.TypeText, Resources.CategorizedModelSelectorViewBase_GridColumn_Model, 200, UnboundColumnType.String, x => x.DeviceModel.Title)
                .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
              .AddColumn(c => _categoryColumn = c.NewColumn<CategorizedDeviceModel, CategorizedDeviceModel.Categories>(GridColumnType.TypeText, Resources.CategorizedModelSelectorViewBase_GridColumn_Category, 200, UnboundColumnType.String, x => x.Category));
            // Placed after the columns are added, so it has their captions to work on.
            _gridView.CapitalizeColumnCaptions();

            // GroupIndex 0 makes category the top grouping level, so every row sits under a
            // category header.
            _categoryColumn.GridColumn.GroupIndex = 0;
            _gridView.CustomDrawGroupRow += View_CustomDrawGroupRow;
            _gridView.FocusedRowChanged += _gridView_FocusedRowChanged;

            _gridView.RowColoringMode = RowColoringMode.Manual;
            _gridView.DrawGroupLines = true;
        }

        /// <summary>
        /// Walks the count of laid-out rows, turning each visible index into a row handle and
        /// refreshing that row.
        /// </summary>
        private void _gridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // fixing empty rows left after changing focus
            for (int count = _gridView.GridViewInfo.RowsInfo.Count, i = 0; i < count; i++)
            {
                _gridView.RefreshRow(_gridView.GetVisibleRowHandle(i));
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        void View_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            var gridView = (GridView)sender;
            var info = (GridGroupRowInfo)e.Info;
            // Only category group rows get their text replaced; group rows for any other column
            // keep the grid's own text.
            if (info.Column == _categoryColumn.GridColumn)
            {
                // The group value is cast to the Categories enum; any value other than
                // Autodetected or Vendors gets the default category text.
                switch ((CategorizedDeviceModel.Categories)gridView.GetGroupRowValue(e.RowHandle, info.Column))
                {
                    case CategorizedDeviceModel.Categories.Autodetected:
                        info.GroupText = Resources.CategorizedDeviceModel_Categories_Autodetected;
                        break;
                    case CategorizedDeviceModel.Categories.Vendors:
                        info.GroupText = Resources.CategorizedDeviceModel_Categories_Vendors;
                        break;
                    default:
                        info.GroupText = Resources.CategorizedDeviceModel_Categories_Default;
                        break;
                }
            }
        }
    }
}
