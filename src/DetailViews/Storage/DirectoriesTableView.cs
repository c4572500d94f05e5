/*
 * Shows a server's storage directories in a read-only, single-select grid, with buttons to add,
 * delete and reorder entries. The constructor declares the columns once through GridViewBinder,
 * each bound to a DirectoriesTableItem property, and then locks sorting. BindViewModel attaches
 * the grid and buttons to a DirectoriesTableViewModel, and UnbindViewModel detaches them, so the
 * two must be called in pairs. A row-style handler greys out rows whose directory sits on the
 * disabled storage id.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    public class DirectoriesTableView : Garvanex.Controls.Controls.CscXtraView
    {
        #region Data

        /// <summary>
        /// Builds the column set; its row-visibility rule reads IsVisible, which
        /// DirectoriesTableItem returns as true for every row.
        /// </summary>
        protected readonly GridViewBinder GridViewBinder;
        /// <summary>
        /// Receives the view model as its data source in BindViewModel and is cleared in
        /// UnbindViewModel.
        /// </summary>
        protected readonly GridViewHandler GridViewHandler;
       
        #endregion

        #region Construction

        public DirectoriesTableView()
        {
            InitializeComponent();

            _gridView.DefaultUi();

            GridViewBinder = new GridViewBinder(_gridView);

            // Columns from left to right are a filler, the uncaptioned priority index, the path,
            // the storage icon, the storage name, the quota, free space and total size. The three
            // size columns are formatted as binary byte units, and free and total space are
            // nullable.
            GridViewBinder
                .SetRowVisibility(x => ((DirectoriesTableItem) x).IsVisible)

                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))


                .AddColumn(c => c
                    .NewColumn<DirectoriesTableItem, int>(
                        caption: null,
                        width: 30,

                        bindCol: x => x.Directory.PriorityIndex))


                .AddColumn(c => c
                    .NewColumn<DirectoriesTableItem, string>(Properties.Resources.DirectoriesTableView_PathColumn_Caption,
                        200,
                        bindCol: x => x.Path))

                .AddColumn(c => c
                    .NewColumn<DirectoriesTableItem, ImageType>(GridColumnType.Combobox,
                            caption: null,
                            width: 30,
                            bindCol: x => x.ServerStorageImageType, columnEdit: null)

                        .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                        .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                        .SetFixedWidth()
                        .Search(false)
                        .Sort(false))

                .AddColumn(c => c
                    .NewColumn<DirectoriesTableItem, int>(GridColumnType.Combobox,
                        Properties.Resources.TableColumn_Storage,
                        100,
                        bindCol: x => x.Directory.StorageId)

                        .AlignText(DevExpress.Utils.HorzAlignment.Near,fixedWidth:true)

                        .FormatWith(Globals.Formatters.ServerStorageDisplayNameFormatter))


                .AddColumn(c => c
                    .NewColumn<DirectoriesTableItem, long>(Properties.Resources.DirectoriesTableView_QuotaColumn_Caption,
                        100,
                        bindCol: x => x.Quota)



                        .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                        .AlignText(DevExpress.Utils.HorzAlignment.Near, fixedWidth: true)
                )


                .AddColumn(c => c
                    .NewColumn<DirectoriesTableItem, long?>(Properties.Resources.DirectoriesTableView_FreeSpaceColumn_Caption,
                        100,
                        bindCol: x => x.FreeSpace)

                        .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                        .AlignText(DevExpress.Utils.HorzAlignment.Near, fixedWidth: true)
                )

                .AddColumn(c => c
                    .NewColumn<DirectoriesTableItem, long?>(Properties.Resources.DirectoriesTableView_TotalSizeColumn_Caption,
                        100,
                        bindCol: x => x.TotalSpace)
                        .FormatWith(Globals.Formatters.BinaryBytesFormatter)
                        .AlignText(DevExpress.Utils.HorzAlignment.Near, fixedWidth: true));

            // The grid is read-only, so changes are made through the buttons and their view model
            // commands.
            _gridView
                .SingleSelect()
                .Readonly()
                .CapitalizeColumnCaptions();

            // Sorting is cleared and then disabled so rows stay in the order of the bound Items
            // collection. The priority column and the move up and move down buttons depend on that
            // order.
            _gridView.ClearSorting();
            _gridView.OptionsCustomization.AllowSort = false;

        
            // Created after the columns and options are set; it gets its data source only in
            // BindViewModel.
            GridViewHandler = new GridViewHandler(_gridView);



            _gridView.RowStyle += _gridView_RowStyle;

           
        }

        #endregion

        #region Interface

        public DirectoriesTableViewModel DirectoriesTableViewModel
        {
            // This is a direct cast, so a ViewModel of any other type raises an
            // InvalidCastException.
            get { return (DirectoriesTableViewModel)ViewModel; } 
        }

        protected override void BindViewModel()
        {
            // The handler gets the view model itself, while the grid gets its Items list, which is
            // assigned last after all commands are bound.
            GridViewHandler.DataSource = DirectoriesTableViewModel;
           
          
            // Each button is tied to a view model command; ControlBindings.Clear in
            // UnbindViewModel drops these bindings again.
            ControlBindings.AddCommandBinding(_delete, DirectoriesTableViewModel.DeleteCommand);
            ControlBindings.AddCommandBinding(_up, DirectoriesTableViewModel.MoveUpCommand);
            ControlBindings.AddCommandBinding(_down, DirectoriesTableViewModel.MoveDownCommand);

            // The New drop-down offers a local and a shared directory action, each shown and
            // enabled according to its own command.
            var newActions = new List<UserAction>
            {
                new UserAction(DirectoriesTableViewModel.CreateLocalDirectoryCommand)
                {
                    Text = Properties.Resources.DirectoriesTableView_New_local_directory,
                    BindingOption = BindingOptions.Enabled | BindingOptions.Visible
                },
                new UserAction(DirectoriesTableViewModel.CreateSharedDirectoryCommand)
                {
                    Text = Properties.Resources.DirectoriesTableView_New_shared_directory,
                    BindingOption = BindingOptions.Enabled | BindingOptions.Visible
                }
            };
            
            var newHandler = new UserActionGroupHandler2(ControlBindings, _new, newActions)
            {
                Text = Properties.Resources.DirectoriesTableView_New
            };
            // Registering the handler lets the same Clear call in UnbindViewModel remove it.
            ControlBindings.Register(newHandler);

            ((CscGridControl)_grid).DataSource = DirectoriesTableViewModel.Items;
        }

        protected override void UnbindViewModel()
        {
            // Reverses BindViewModel by nulling both data sources and clearing every registered
            // binding, including the New drop-down handler.
            GridViewHandler.DataSource = null;
            ((CscGridControl)_grid).DataSource = null;
            ControlBindings.Clear();
        }

        #endregion

        #region Events

        private void _gridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {

            
            // GetRow yields null for handles without a data row, so the as cast and the null check
            // skip those rows.
            var item = _gridView.GetRow(e.RowHandle) as DirectoriesTableItem;

            if (item != null && item.Directory.StorageId == SystemId.DisabledStorageId)
            {
                e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
                // HighPriority lets the grey text override other appearance settings, such as
                // selection.
                e.HighPriority = true;
            }
        }

        #endregion

        #region CommonView Members

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, then lets the base
            // class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with a top bar holding the New drop-down and caption on the left and
        /// Delete on the right. It also adds a column with the up and down buttons, two separator
        /// lines and the grid, with sizes and texts loaded from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.Storage.DirectoriesTableView));
            this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._delete = new Garvanex.Controls.Controls.CscIconButton();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._new = new Garvanex.Controls.Controls.CscDropDownButton();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this.cscLine2 = new Garvanex.Controls.UserControls.CscLine();
            this._rightTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._up = new Garvanex.Controls.Controls.CscSimpleButton();
            this._down = new Garvanex.Controls.Controls.CscSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._topTable.SuspendLayout();
            this._rightActionLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this._rightTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grid
            // 
            resources.ApplyResources(this._grid, "_grid");
            this._grid.Cursor = System.Windows.Forms.Cursors.Default;
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this._gridView.DrawGroupLines = false;
            this._gridView.GridControl = this._grid;
            this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            this._gridView.IsGroupHotTrackEnabled = true;
            this._gridView.IsHotTrackEnabled = true;
            this._gridView.MaxRowHeight = 0;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            this._gridView.NoDataText = null;
            this._gridView.QuickSearchGridColumn = null;
            // 
            // _topTable
            // 
            resources.ApplyResources(this._topTable, "_topTable");
            this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
            this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
            this._topTable.Name = "_topTable";
            // 
            // _rightActionLayout
            // 
            resources.ApplyResources(this._rightActionLayout, "_rightActionLayout");
            this._rightActionLayout.Controls.Add(this._delete);
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscFlowLayoutPanel;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _delete
            // 
            this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
            this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
            this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
            this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
            resources.ApplyResources(this._delete, "_delete");
            this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.IconButtonAction;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Full;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
            this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Inflate = 0;
            this._delete.IsRounded = false;
            this._delete.Name = "_delete";
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._new);
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscFlowLayoutPanel;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _new
            // 
            resources.ApplyResources(this._new, "_new");
            this._new.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.IconButtonAction;
            this._new.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Base;
            this._new.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this._new.Image = global::Garvanex.Shell.Images.icon_16_add;
            this._new.Name = "_new";
            // 
            // _caption
            // 
            resources.ApplyResources(this._caption, "_caption");
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailViewHeader;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Plain;
            this._caption.Name = "_caption";
            // 
            // cscLine1
            // 
            resources.ApplyResources(this.cscLine1, "cscLine1");
            this.cscLine1.LineWidth = 1;
            this.cscLine1.Name = "cscLine1";
            this.cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // cscLine2
            // 
            resources.ApplyResources(this.cscLine2, "cscLine2");
            this.cscLine2.LineWidth = 1;
            this.cscLine2.Name = "cscLine2";
            this.cscLine2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _rightTable
            // 
            resources.ApplyResources(this._rightTable, "_rightTable");
            this._rightTable.Controls.Add(this._up, 0, 1);
            this._rightTable.Controls.Add(this._down, 0, 2);
            this._rightTable.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscFlowLayoutPanel;
            this._rightTable.Name = "_rightTable";
            // 
            // _up
            // 
            resources.ApplyResources(this._up, "_up");
            this._up.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscSimpleActionButton;
            this._up.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Base;
            this._up.Image = global::Garvanex.Shell.Images.icon_16_move_up;
            this._up.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._up.Name = "_up";
            // 
            // _down
            // 
            resources.ApplyResources(this._down, "_down");
            this._down.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscSimpleActionButton;
            this._down.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Base;
            this._down.Image = global::Garvanex.Shell.Images.icon_16_move_down;
            this._down.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._down.Name = "_down";
            // 
            // DirectoriesTableView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this.cscLine2);
            this.Controls.Add(this._rightTable);
            this.Controls.Add(this.cscLine1);
            this.Controls.Add(this._topTable);
            this.Name = "DirectoriesTableView";
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._topTable.ResumeLayout(false);
            this._topTable.PerformLayout();
            this._rightActionLayout.ResumeLayout(false);
            this._rightActionLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this._rightTable.ResumeLayout(false);
            this._rightTable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Filled by InitializeComponent; the grid view is the grid's main view and the one that
        /// the binder, the handler and the row styling act on.
        /// </summary>
        protected  Controls.Grids.CustomGrid.CscGridControl _grid;
        protected  Controls.Grids.CustomGrid.CscGridView _gridView;
        protected Controls.Layouts.CscTableLayoutPanel _topTable;
        protected Controls.Layouts.CscFlowLayoutPanel _rightActionLayout;
        protected Controls.Controls.CscIconButton _delete;
        protected Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
        protected Controls.Controls.CscLabel _caption;
        protected Controls.UserControls.CscLine cscLine1;
        private Controls.UserControls.CscLine cscLine2;
        private Controls.Layouts.CscTableLayoutPanel _rightTable;
        private Controls.Controls.CscSimpleButton _up;
        private Controls.Controls.CscSimpleButton _down;
        private Controls.Controls.CscDropDownButton _new;
        private IContainer components;

        #endregion
    }
}
