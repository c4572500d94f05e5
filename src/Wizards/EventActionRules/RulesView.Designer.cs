using System;
using static Garvanex.Controls.UiGlobals;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    partial class RulesView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RulesView));
            this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._actionLayoutPanel1 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._setConditionButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._setScheduleButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._setTimer = new Garvanex.Controls.Controls.CscSimpleButton();
            this._param1 = new Garvanex.Controls.Controls.CscSimpleButton();
            this._actionLayoutPanel2 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._reset = new Garvanex.Controls.Controls.CscSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._bottomTableLayout.SuspendLayout();
            this._actionLayoutPanel1.SuspendLayout();
            this._actionLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header.ControlPanel
            // 
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            this.Header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ScopeSearchFilter;
            this.Header.HeaderOptions.CommandVisiblity = new System.Nullable<bool>(true);
            this.Header.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.ScopeSearchFilter;
            this.Header.HeaderOptions.IsFormHeader = false;
            this.Header.HeaderOptions.Text = "Rules";
            resources.ApplyResources(this.Header, "Header");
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
            this._gridView.DrawGroupLines = false;
            this._gridView.EnableInvertSelection = null;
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
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.Controls.Add(this._actionLayoutPanel1, 0, 0);
            this._bottomTableLayout.Controls.Add(this._actionLayoutPanel2, 1, 0);
            this._bottomTableLayout.LineColor = System.Drawing.Color.Empty;
            this._bottomTableLayout.LineWidth = 0F;
            this._bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // _actionLayoutPanel1
            // 
            resources.ApplyResources(this._actionLayoutPanel1, "_actionLayoutPanel1");
            this._actionLayoutPanel1.Controls.Add(this._setConditionButton);
            this._actionLayoutPanel1.Controls.Add(this._setScheduleButton);
            this._actionLayoutPanel1.Controls.Add(this._setTimer);
            this._actionLayoutPanel1.Controls.Add(this._param1);
            this._actionLayoutPanel1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ViewStyle;
            this._actionLayoutPanel1.Name = "_actionLayoutPanel1";
            // 
            // _setConditionButton
            // 
            resources.ApplyResources(this._setConditionButton, "_setConditionButton");
            this._setConditionButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SubStyle;
            this._setConditionButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SubStyle;
            this._setConditionButton.Name = "_setConditionButton";
            this._setConditionButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _setScheduleButton
            // 
            resources.ApplyResources(this._setScheduleButton, "_setScheduleButton");
            this._setScheduleButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SubStyle;
            this._setScheduleButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SubStyle;
            this._setScheduleButton.Name = "_setScheduleButton";
            this._setScheduleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _setTimer
            // 
            resources.ApplyResources(this._setTimer, "_setTimer");
            this._setTimer.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SubStyle;
            this._setTimer.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SubStyle;
            this._setTimer.Name = "_setTimer";
            this._setTimer.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _param1
            // 
            resources.ApplyResources(this._param1, "_param1");
            this._param1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SubStyle;
            this._param1.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SubStyle;
            this._param1.Name = "_param1";
            this._param1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _actionLayoutPanel2
            // 
            resources.ApplyResources(this._actionLayoutPanel2, "_actionLayoutPanel2");
            this._actionLayoutPanel2.Controls.Add(this._reset);
            this._actionLayoutPanel2.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ViewStyle;
            this._actionLayoutPanel2.Name = "_actionLayoutPanel2";
            // 
            // _reset
            // 
            resources.ApplyResources(this._reset, "_reset");
            this._reset.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SubStyle;
            this._reset.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SubStyle;
            this._reset.Name = "_reset";
            this._reset.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // RulesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._bottomTableLayout);
            this.Name = "RulesView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._bottomTableLayout, 0);
            this.Controls.SetChildIndex(this.garvanexLine1, 0);
            this.Controls.SetChildIndex(this._grid, 0);
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this._actionLayoutPanel1.ResumeLayout(false);
            this._actionLayoutPanel1.PerformLayout();
            this._actionLayoutPanel2.ResumeLayout(false);
            this._actionLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Grids.CustomGrid.CscGridControl _grid;
        private Garvanex.Controls.Grids.CustomGrid.CscGridView _gridView;
        private Garvanex.Controls.UserControls.CscLine garvanexLine1;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _bottomTableLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _setTimer;
        private Garvanex.Controls.Controls.CscSimpleButton _reset;
        private Garvanex.Controls.Controls.CscSimpleButton _setScheduleButton;
        private Garvanex.Controls.Controls.CscSimpleButton _setConditionButton;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _actionLayoutPanel1;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _actionLayoutPanel2;
        private Garvanex.Controls.Controls.CscSimpleButton _param1;
    }
}
