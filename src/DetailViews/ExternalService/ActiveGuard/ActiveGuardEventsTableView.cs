/*
 * Grid view that lists events, with a delete icon button and a "New" drop-down button. The
 * constructor defines the columns and the selection behaviour. Binding to an
 * ActiveGuardEventsTableViewModel connects the grid, the delete command and the create action.
 * Unbinding clears those connections again. The layout of the controls comes from
 * InitializeComponent and the resource file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ActiveGuard.Serialization;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard
{
    public class ActiveGuardEventsTableView : Controls.Controls.CscXtraView
    {
        public ActiveGuardEventsTableView()
        {
            InitializeComponent();
            _gridView.DefaultUi();

            // Columns: a filler column, a hidden Id column, and read-only name and alarm-type
            // columns; the alarm type is shown through the enum display-name formatter.
            _gridView.GridViewBinder
                .SetDefaultRowVisibility()
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .AddColumn(c => c.NewTextColumn<ActiveGuardEventTableItem, string>(nameof(ActiveGuardEventTableItem.Id), 200, x => x.Id).FormatAsText().Do(x=>x.GridColumn.Visible=false))
                .AddColumn(c => c.NewColumn<ActiveGuardEventTableItem, string>(GridColumnType.ReadOnly, Resources.TitleColumn_Caption, 200, x => x.Name).FormatAsText())
                .AddColumn(c => c.NewColumn<ActiveGuardEventTableItem, AlarmType>(GridColumnType.ReadOnly, "Alarm type", 100, x => x.AlarmType).AlignText(DevExpress.Utils.HorzAlignment.Near).FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            // Multi-select lets DeleteCommand act on several selected rows at once.
            _gridView.MultiSelect().Readonly().AutoSelectFocused().CapitalizeColumnCaptions().ColumnAutoWidth();

            _gridView.RowStyle += _gridView_RowStyle;
            ViewModelBinding += ActiveGuardEventsTableView_ViewModelBinding;
            ViewModelUnbinding += ActiveGuardEventsTableView_ViewModelUnbinding;
        }

        void _gridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            var item = _gridView.GetRow(e.RowHandle) as ActiveGuardEventTableItem;
        }

        #region Event handlers

        /// <summary>
        /// Throws InvalidCastException unless the bound view model is an
        /// ActiveGuardEventsTableViewModel; the handler gets the view model, while the grid shows
        /// its Items.
        /// </summary>
        private void ActiveGuardEventsTableView_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (ActiveGuardEventsTableViewModel)ViewModel;

            _gridView.GridViewHandler.DataSource = vm;

            // The delete button binds with only the Visible option, while the New action binds
            // with Visible and Enabled.
            ControlBindings
                .AddCommandBinding(_delete, vm.DeleteCommand, Csc.Infrastructure.Bindings.Commands.BindingOptions.Visible);

            var actions = new List<UserAction>
                          {
                              new UserAction(vm.CreateCommand)
                              {
                                  Text = "New",
                                  BindingOption = Csc.Infrastructure.Bindings.Commands.BindingOptions.Visible | Csc.Infrastructure.Bindings.Commands.BindingOptions.Enabled
                              }
                          };

            // The drop-down holds a single action, which runs CreateCommand.
            var uiBinding = new UserActionGroupHandler(ControlBindings, _new, actions) { DefaultText = "New" };
            ControlBindings.Register(uiBinding);
            _grid.DataSource = vm.Items;
        }

        /// <summary>
        /// Clearing both data sources and all bindings leaves the grid holding no reference to the
        /// old view model.
        /// </summary>
        private void ActiveGuardEventsTableView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _gridView.GridViewHandler.DataSource = null;
            _grid.DataSource = null;
            ControlBindings.Clear();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: _grid hosts _gridView, _topTable puts the New button and caption on the
        /// left and the delete button on the right, and two lines separate the areas. Sizes and
        /// positions are applied from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActiveGuardEventsTableView));
            this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._delete = new Garvanex.Controls.Controls.CscIconButton();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._new = new Garvanex.Controls.Controls.CscDropDownButton();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this.garvanexLine2 = new Garvanex.Controls.UserControls.CscLine();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._topTable.SuspendLayout();
            this._rightActionLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grid
            // 
            this._grid.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._grid, "_grid");
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this._gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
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
            this._topTable.LineColor = System.Drawing.Color.Empty;
            this._topTable.LineWidth = 0F;
            this._topTable.Name = "_topTable";
            // 
            // _rightActionLayout
            // 
            resources.ApplyResources(this._rightActionLayout, "_rightActionLayout");
            this._rightActionLayout.Controls.Add(this._delete);
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionPanel;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _delete
            // 
            this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
            this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
            this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
            this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
            resources.ApplyResources(this._delete, "_delete");
            this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.IconButton;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.Image = Images.icon_16_delete;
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
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionPanel;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _new
            // 
            resources.ApplyResources(this._new, "_new");
            this._new.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._new.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DropDownButton;
            this._new.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this._new.Image = Images.icon_16_add;
            this._new.Name = "_new";
            // 
            // _caption
            // 
            resources.ApplyResources(this._caption, "_caption");
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Caption;
            this._caption.Name = "_caption";
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // garvanexLine2
            // 
            resources.ApplyResources(this.garvanexLine2, "garvanexLine2");
            this.garvanexLine2.LineWidth = 1;
            this.garvanexLine2.Name = "garvanexLine2";
            this.garvanexLine2.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
            // 
            // ActiveGuardEventsTableView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this.garvanexLine2);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._topTable);
            this.Name = "ActiveGuardEventsTableView";
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._topTable.ResumeLayout(false);
            this._topTable.PerformLayout();
            this._rightActionLayout.ResumeLayout(false);
            this._rightActionLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Fields

        /// <summary>
        /// All of these are created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        protected Garvanex.Controls.Grids.CustomGrid.CscGridControl _grid;
        protected Garvanex.Controls.Grids.CustomGrid.CscGridView _gridView;
        protected Garvanex.Controls.Layouts.CscTableLayoutPanel _topTable;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _rightActionLayout;
        protected Garvanex.Controls.Controls.CscIconButton _delete;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
        protected Garvanex.Controls.Controls.CscLabel _caption;
        protected Garvanex.Controls.UserControls.CscLine garvanexLine1;
        private Garvanex.Controls.UserControls.CscLine garvanexLine2;
        private Garvanex.Controls.Controls.CscDropDownButton _new;

        #endregion
    }
}
