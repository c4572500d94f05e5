namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    partial class SubjectsListView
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
            this.components = new System.ComponentModel.Container();
            this._commandPanelBorder = new Garvanex.Controls.UserControls.CscBorder();
            this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._newQuery = new Garvanex.Controls.Controls.CscSimpleButton();
            this._header = new Garvanex.Controls.UserControls.CscTableHeaderControl();
            this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this._commandPanelBorder.Panel.SuspendLayout();
            this._commandPanelBorder.SuspendLayout();
            this._topTable.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _commandPanelBorder
            // 
            this._commandPanelBorder.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._commandPanelBorder.Appearance.Options.UseBackColor = true;
            this._commandPanelBorder.AutoSize = true;
            this._commandPanelBorder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._commandPanelBorder.Borders = ((Garvanex.Controls.UserControls.Borders)(((Garvanex.Controls.UserControls.Borders.Bottom | Garvanex.Controls.UserControls.Borders.Left) 
            | Garvanex.Controls.UserControls.Borders.Right)));
            this._commandPanelBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this._commandPanelBorder.Location = new System.Drawing.Point(0, 51);
            this._commandPanelBorder.Name = "_commandPanelBorder";
            // 
            // _commandPanelBorder.Panel
            // 
            this._commandPanelBorder.Panel.AutoSize = true;
            this._commandPanelBorder.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._commandPanelBorder.Panel.BackColor = System.Drawing.Color.Transparent;
            this._commandPanelBorder.Panel.Controls.Add(this._topTable);
            this._commandPanelBorder.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._commandPanelBorder.Panel.Location = new System.Drawing.Point(0, 0);
            this._commandPanelBorder.Panel.Margin = new System.Windows.Forms.Padding(0);
            this._commandPanelBorder.Panel.Name = "Panel";
            this._commandPanelBorder.Panel.Size = new System.Drawing.Size(1125, 50);
            this._commandPanelBorder.Panel.TabIndex = 4;
            this._commandPanelBorder.Size = new System.Drawing.Size(1125, 51);
            this._commandPanelBorder.TabIndex = 24;
            // 
            // _topTable
            // 
            this._topTable.AutoSize = true;
            this._topTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._topTable.ColumnCount = 3;
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
            this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
            this._topTable.Dock = System.Windows.Forms.DockStyle.Top;
            this._topTable.Location = new System.Drawing.Point(0, 0);
            this._topTable.Margin = new System.Windows.Forms.Padding(0);
            this._topTable.MinimumSize = new System.Drawing.Size(190, 0);
            this._topTable.Name = "_topTable";
            this._topTable.RowCount = 1;
            this._topTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._topTable.Size = new System.Drawing.Size(1125, 50);
            this._topTable.TabIndex = 7;
            // 
            // _rightActionLayout
            // 
            this._rightActionLayout.AutoSize = true;
            this._rightActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RibbonStyleV1;
            this._rightActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rightActionLayout.Location = new System.Drawing.Point(1105, 0);
            this._rightActionLayout.Margin = new System.Windows.Forms.Padding(0);
            this._rightActionLayout.Name = "_rightActionLayout";
            this._rightActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._rightActionLayout.Size = new System.Drawing.Size(20, 50);
            this._rightActionLayout.TabIndex = 1;
            this._rightActionLayout.WrapContents = false;
            // 
            // _leftActionLayout
            // 
            this._leftActionLayout.AutoSize = true;
            this._leftActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._leftActionLayout.Controls.Add(this._newQuery);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RibbonStyleV1;
            this._leftActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._leftActionLayout.Location = new System.Drawing.Point(0, 0);
            this._leftActionLayout.Margin = new System.Windows.Forms.Padding(0);
            this._leftActionLayout.Name = "_leftActionLayout";
            this._leftActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._leftActionLayout.Size = new System.Drawing.Size(130, 50);
            this._leftActionLayout.TabIndex = 0;
            this._leftActionLayout.WrapContents = false;
            // 
            // _newQuery
            // 
            this._newQuery.AutoSize = true;
            this._newQuery.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button1;
            this._newQuery.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Ribbon;
            this._newQuery.Location = new System.Drawing.Point(15, 10);
            this._newQuery.Margin = new System.Windows.Forms.Padding(5);
            this._newQuery.MinimumSize = new System.Drawing.Size(100, 30);
            this._newQuery.Name = "_newQuery";
            this._newQuery.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._newQuery.Size = new System.Drawing.Size(100, 30);
            this._newQuery.TabIndex = 2;
            this._newQuery.Text = "New query";
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _header.ControlPanel
            // 
            this._header.ControlPanel.AutoSize = true;
            this._header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._header.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this._header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this._header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 0);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Size = new System.Drawing.Size(10, 30);
            this._header.ControlPanel.TabIndex = 17;
            this._header.ControlPanel.Visible = false;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.HeaderOptions.LineVisiblity = true;
            this._header.HeaderOptions.Text = "Subjects";
            this._header.IsButtonPanelVisible = false;
            this._header.LineVisiblity = true;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(1125, 51);
            this._header.TabIndex = 23;
            this._header.Text = "Subjects";
            // 
            // _grid
            // 
            this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grid.Location = new System.Drawing.Point(0, 102);
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.Size = new System.Drawing.Size(1125, 424);
            this._grid.TabIndex = 25;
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
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            this._gridView.NoDataText = null;
            // 
            // SubjectsListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this._commandPanelBorder);
            this.Controls.Add(this._header);
            this.Name = "SubjectsListView";
            this.Size = new System.Drawing.Size(1125, 526);
            this._commandPanelBorder.Panel.ResumeLayout(false);
            this._commandPanelBorder.Panel.PerformLayout();
            this._commandPanelBorder.ResumeLayout(false);
            this._commandPanelBorder.PerformLayout();
            this._topTable.ResumeLayout(false);
            this._topTable.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.Grids.CustomGrid.CscGridControl _grid;
        private Controls.Grids.CustomGrid.CscGridView _gridView;
        private Controls.UserControls.CscBorder _commandPanelBorder;
        protected Controls.Layouts.CscTableLayoutPanel _topTable;
        protected Controls.Layouts.CscFlowLayoutPanel _rightActionLayout;
        protected Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
        private Controls.Controls.CscSimpleButton _newQuery;        
        private Controls.UserControls.CscTableHeaderControl _header;
    }
}
