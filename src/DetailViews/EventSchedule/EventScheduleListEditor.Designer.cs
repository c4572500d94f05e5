namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
    using Controls.UserControls;

    partial class EventScheduleListEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventScheduleListEditor));
            this.tableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._leftFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._add = new Garvanex.Controls.Controls.CscSimpleButton();
            this._edit = new Garvanex.Controls.Controls.CscSimpleButton();
            this._rightFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._remove = new Garvanex.Controls.Controls.CscSimpleButton();
            this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this.cscLine2 = new Garvanex.Controls.UserControls.CscLine();
            this.tableLayoutPanel1.SuspendLayout();
            this._leftFlowLayout.SuspendLayout();
            this._rightFlowLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._leftFlowLayout, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._rightFlowLayout, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _leftFlowLayout
            // 
            resources.ApplyResources(this._leftFlowLayout, "_leftFlowLayout");
            this._leftFlowLayout.Controls.Add(this._add);
            this._leftFlowLayout.Controls.Add(this._edit);
            this._leftFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.EditForm;
            this._leftFlowLayout.Name = "_leftFlowLayout";
            // 
            // _add
            // 
            resources.ApplyResources(this._add, "_add");
            this._add.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionButton;
            this._add.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButtonDefault;
            this._add.Name = "_add";
            this._add.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _edit
            // 
            resources.ApplyResources(this._edit, "_edit");
            this._edit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionButton;
            this._edit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButtonDefault;
            this._edit.Name = "_edit";
            this._edit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _rightFlowLayout
            // 
            resources.ApplyResources(this._rightFlowLayout, "_rightFlowLayout");
            this._rightFlowLayout.Controls.Add(this._remove);
            this._rightFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.EditForm;
            this._rightFlowLayout.Name = "_rightFlowLayout";
            // 
            // _remove
            // 
            resources.ApplyResources(this._remove, "_remove");
            this._remove.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionButton;
            this._remove.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButtonDefault;
            this._remove.Name = "_remove";
            this._remove.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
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
            // cscLine2
            // 
            resources.ApplyResources(this.cscLine2, "cscLine2");
            this.cscLine2.LineWidth = 1;
            this.cscLine2.Name = "cscLine2";
            this.cscLine2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // EventScheduleListEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cscLine2);
            this.Controls.Add(this._grid);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EventScheduleListEditor";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this._leftFlowLayout.ResumeLayout(false);
            this._leftFlowLayout.PerformLayout();
            this._rightFlowLayout.ResumeLayout(false);
            this._rightFlowLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.Layouts.CscTableLayoutPanel tableLayoutPanel1;
        private Controls.Layouts.CscFlowLayoutPanel _leftFlowLayout;
        private Controls.Controls.CscSimpleButton _add;
        private Controls.Controls.CscSimpleButton _edit;
        private Controls.Layouts.CscFlowLayoutPanel _rightFlowLayout;
        private Controls.Controls.CscSimpleButton _remove;
        private Controls.Grids.CustomGrid.CscGridControl _grid;
        private Controls.Grids.CustomGrid.CscGridView _gridView;
        private Controls.UserControls.CscLine cscLine2;
    }
}
