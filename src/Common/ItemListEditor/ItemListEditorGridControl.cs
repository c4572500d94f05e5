/*
 * Hosts a read-only, multi-select grid of ItemListEditorGridItem rows with one HTML-text column.
 * GridViewBinder supplies columns, row visibility and search filtering, and GridViewHandler is
 * created over the same GridView for callers. A double-click is hit-tested to the row under the
 * mouse and re-raised as ItemDoubleClick carrying that item. Keyboard input and search text from a
 * host are forwarded to the grid control and the binder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using static Garvanex.Controls.UiGlobals;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common.ItemListEditor
{
    public partial class ItemListEditorGridControl : CscXtraUserControl, ISearchable, IInputEventPerformer
    {
        public ItemListEditorGridControl()
        {
            InitializeComponent();

            GridView.AutoRefreshVisibleRows = false;
            GridView.DefaultUi();

            GridViewBinder = new GridViewBinder(GridView);
            GridViewHandler = new GridViewHandler(GridView);
            // The column draws HtmlText with ImageStore16 icons, but sorting and grouping use the
            // PlainText field with the default string comparer, so markup does not affect order.
            GridViewBinder.SetDefaultRowVisibility()
                .AddColumn(c => c
                    .NewColumn<ItemListEditorGridItem, string>(GridColumnType.HtmlText, Garvanex.Shell.Properties.Resources.TitleColumn_Caption, 200, v => v.HtmlText)
                    .AllowHtmlDraw(ImageStore16.ImageCollection)
                    .Do(x => x.GridColumn.FieldNameSortGroup = "PlainText")
                    .CompareWith<string>(Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.Value)
                    .AlignText(DevExpress.Utils.HorzAlignment.Near, true));

            GridView.Readonly()
                .MultiSelect()
                .CapitalizeColumnCaptions()
                .ColumnAutoWidth(true);

            GridView.DoubleClick += _gridView_DoubleClick;
            GridView.AutoSelectFocusedRow = true;
            GridView.AutoFocusVisibleRow = true;
            GridControl.AllowRestoreSelectionAndFocusedRow = DevExpress.Utils.DefaultBoolean.True;
        }

        public GridViewBinder GridViewBinder { get; }

        public GridViewHandler GridViewHandler { get; }

        public event EventHandler<ItemDoubleClickEventArgs> ItemDoubleClick;

        protected virtual void OnItemDoubleClick(ItemDoubleClickEventArgs e)
        {
            ItemDoubleClick?.Invoke(this, e);
        }

        private void _gridView_DoubleClick(object sender, EventArgs e)
        {
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            // MousePosition is in screen coordinates and must be converted to grid-client
            // coordinates before hit-testing.
            Point pt = view.GridControl.PointToClient(MousePosition);
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(pt);

            var itemView = (ItemListEditorGridItem)view.GetRow(info.RowHandle);

            // A double-click on a header or empty space gives no row, so the event is raised only
            // when a row is under the cursor.
            if (itemView != null)
            {
                OnItemDoubleClick(new ItemDoubleClickEventArgs(itemView));
            }
        }

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            GridControl.PerformKeyDown(e);
            // Marked handled whatever the grid did with the key, so callers should check
            // CanPerformOnKeyDown first.
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return GridControl.CanPerformKeyDown(e);
        }

        public void Search(string criteria)
        {
            GridViewBinder.SetSearchString(criteria);
        }

        public class ItemDoubleClickEventArgs : EventArgs
        {
            public ItemDoubleClickEventArgs(object item)
            {
                Item = item;
            }

            public object Item { get; }
        }
    }
}
