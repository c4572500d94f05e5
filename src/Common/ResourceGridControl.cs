/*
 * Shows resources in a read-only, multi-select grid built from ResourceTableItem rows. The
 * constructor defines four columns: a fixed-width icon, title, type, and a hidden unbound Id read
 * from Resource.Id. The image and Id columns are left out of searching. Search passes its text to
 * the GridViewBinder. Key presses forwarded from outside are replayed on the grid. A double-click
 * is hit-tested to find the row under the mouse, and that row is raised as ItemDoubleClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Csc.Data;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// A read-only grid of resources (rows are ResourceTableItem): icon, title and type, plus the
    /// id as a hidden column. The owner sets GridControl.DataSource and GridViewHandler.DataSource;
    /// a double-click on a row raises ItemDoubleClick with that row.
    /// </summary>
    public class ResourceGridControl : CscXtraUserControl, ISearchable, IInputEventPerformer
    {
        public ResourceGridControl()
        {
            InitializeComponent();

            // Set before the binder and handler are created, so both see the configured view.
            GridView.AutoRefreshVisibleRows = false;
            GridView.DefaultUi();

            GridViewBinder = new GridViewBinder(GridView);
            GridViewHandler = new GridViewHandler(GridView);
            // The icon column is 30 wide with no caption and fixed width, so auto width does not
            // stretch it. Title is 200 and type 120, and these widths are scaled once
            // ColumnAutoWidth is on.
            GridViewBinder.SetDefaultRowVisibility()
                .AddColumn(c => c
                    .NewColumn<ResourceTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                    .HideCaption()
                    .SetFixedWidth()
                    .Search(false))
                .AddColumn(c => c
                    .NewTextColumn<ResourceTableItem, string>(Resources.ResourceGridControl_TitleColumn_Caption, 200, x => x.Title))
                .AddColumn(c => c
                    .NewTextColumn<ResourceTableItem, ResourceType>(Resources.ResourceGridControl_TypeColumn_Caption, 120, x => x.ItemType))
                .AddColumn(c => c
                    .NewTextColumn<ResourceTableItem, int>(Resources.ResourceGridControl_UnboundColumnId_Caption, 60,
                        DevExpress.Data.UnboundColumnType.Integer, x => x.Resource.Id, "Id")
                    .Search(false)
                    .Do(x => x.GridColumn.Visible = false));

            GridView.Readonly()
                .MultiSelect()
                .CapitalizeColumnCaptions()
                .ColumnAutoWidth(true);

            GridView.DoubleClick += GridView_DoubleClick;
            // Together these two settings keep the focused row visible and selected as rows
            // change.
            GridView.AutoSelectFocusedRow = true;
            GridView.AutoFocusVisibleRow = true;
            GridControl.AllowRestoreSelectionAndFocusedRow = DevExpress.Utils.DefaultBoolean.True;
        }

        public CscGridControl GridControl { get; private set; }

        public CscGridView GridView { get; private set; }

        public GridViewBinder GridViewBinder { get; }

        public GridViewHandler GridViewHandler { get; }

        public event EventHandler<ItemDoubleClickEventArgs> ItemDoubleClick;

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            // The event is always marked handled after replaying, so callers should check
            // CanPerformOnKeyDown first to forward only keys the grid takes.
            GridControl.PerformKeyDown(e);
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return GridControl.CanPerformKeyDown(e);
        }

        public void Search(string criteria)
        {
            // The text is handed to the binder unchanged; only the title and type columns are
            // searched.
            GridViewBinder.SetSearchString(criteria);
        }

        protected virtual void OnItemDoubleClick(ItemDoubleClickEventArgs e)
        {
            ItemDoubleClick?.Invoke(this, e);
        }

        private void GridView_DoubleClick(object sender, EventArgs e)
        {
            // The cast holds because this handler is attached only to GridView.DoubleClick in the
            // constructor.
            var view = (GridView)sender;
            // The mouse position is on the screen; the hit test needs grid coordinates.
            Point pt = view.GridControl.PointToClient(MousePosition);
            GridHitInfo info = view.CalcHitInfo(pt);

            // A double-click on the header or on empty space hits no row and raises nothing.
            var item = view.GetRow(info.RowHandle) as ResourceTableItem;
            if (item != null)
            {
                OnItemDoubleClick(new ItemDoubleClickEventArgs(item));
            }
        }

        /// <summary>
        /// Creates the grid and its single main view. GridControl and GridView are assigned here,
        /// which is why their setters are private.
        /// </summary>
        private void InitializeComponent()
        {
            GridControl = new CscGridControl();
            GridView = new CscGridView();
            ((System.ComponentModel.ISupportInitialize)GridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridView).BeginInit();
            SuspendLayout();

            GridControl.Dock = DockStyle.Fill;
            GridControl.MainView = GridView;
            GridControl.Name = "GridControl";
            GridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GridView });

            GridView.GridControl = GridControl;
            GridView.Name = "GridView";

            Controls.Add(GridControl);
            Margin = new Padding(0);
            Name = "ResourceGridControl";
            Size = new Size(400, 300);
            ((System.ComponentModel.ISupportInitialize)GridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridView).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// The resource row that was double-clicked.
        /// </summary>
        public class ItemDoubleClickEventArgs : EventArgs
        {
            /// <summary>
            /// The row is passed as given; the double-click handler never passes null.
            /// </summary>
            public ItemDoubleClickEventArgs(ResourceTableItem item)
            {
                Item = item;
            }

            public ResourceTableItem Item { get; }
        }
    }
}
