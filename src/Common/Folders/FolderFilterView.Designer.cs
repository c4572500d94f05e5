namespace Garvanex.Shell.Views.Common.Folders
{
  partial class FolderFilterView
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
      this._treeListView = new Garvanex.Shell.Views.Common.Folders.FolderTreeListView();
      this._headerPanel = new Garvanex.Controls.Controls.CscPanel();
      this._headerBottomLine = new Garvanex.Controls.UserControls.CscLine();
      this._topTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
      this._innerTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
      this._captionPanel = new Garvanex.Controls.Controls.CscPanel();
      this._captionLabel = new Garvanex.Controls.Controls.CscLabel();
      this._innerPanel = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
      this._searchControl = new Garvanex.Controls.Controls.CscSearchControl();
      this._controlPanel = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this._headerPanel)).BeginInit();
      this._headerPanel.SuspendLayout();
      this._topTableLayout.SuspendLayout();
      this._innerTable.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._captionPanel)).BeginInit();
      this._captionPanel.SuspendLayout();
      this._innerPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._searchControl.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // _treeListView
      // 
      this._treeListView.Dock = System.Windows.Forms.DockStyle.Fill;
      this._treeListView.Location = new System.Drawing.Point(0, 51);
      this._treeListView.Margin = new System.Windows.Forms.Padding(0);
      this._treeListView.MultiSelect = true;
      this._treeListView.Name = "_treeListView";
      this._treeListView.Size = new System.Drawing.Size(302, 268);
      this._treeListView.TabIndex = 6;
      // 
      // _headerPanel
      // 
      this._headerPanel.AutoSize = true;
      this._headerPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._headerPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._headerPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
      this._headerPanel.Controls.Add(this._headerBottomLine);
      this._headerPanel.Controls.Add(this._topTableLayout);
      this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this._headerPanel.Location = new System.Drawing.Point(0, 0);
      this._headerPanel.Margin = new System.Windows.Forms.Padding(0);
      this._headerPanel.Name = "_headerPanel";
      this._headerPanel.Size = new System.Drawing.Size(302, 51);
      this._headerPanel.TabIndex = 10;
      // 
      // _headerBottomLine
      // 
      this._headerBottomLine.AutoSize = true;
      this._headerBottomLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._headerBottomLine.Dock = System.Windows.Forms.DockStyle.Top;
      this._headerBottomLine.LineWidth = 1;
      this._headerBottomLine.Location = new System.Drawing.Point(0, 50);
      this._headerBottomLine.Margin = new System.Windows.Forms.Padding(0);
      this._headerBottomLine.Name = "_headerBottomLine";
      this._headerBottomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
      this._headerBottomLine.Size = new System.Drawing.Size(302, 1);
      this._headerBottomLine.TabIndex = 11;
      // 
      // _topTableLayout
      // 
      this._topTableLayout.AutoSize = true;
      this._topTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._topTableLayout.BackColor = System.Drawing.Color.Transparent;
      this._topTableLayout.ColumnCount = 2;
      this._topTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._topTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._topTableLayout.Controls.Add(this._innerTable, 0, 0);
      this._topTableLayout.Controls.Add(this._innerPanel, 1, 0);
      this._topTableLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LinesOnly;
      this._topTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
      this._topTableLayout.LineColor = System.Drawing.Color.Empty;
      this._topTableLayout.LineWidth = 0F;
      this._topTableLayout.Location = new System.Drawing.Point(0, 0);
      this._topTableLayout.Margin = new System.Windows.Forms.Padding(0);
      this._topTableLayout.Name = "_topTableLayout";
      this._topTableLayout.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
      this._topTableLayout.RowCount = 1;
      this._topTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._topTableLayout.Size = new System.Drawing.Size(302, 50);
      this._topTableLayout.TabIndex = 10;
      // 
      // _innerTable
      // 
      this._innerTable.AutoSize = true;
      this._innerTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._innerTable.ColumnCount = 1;
      this._innerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._innerTable.Controls.Add(this._captionPanel, 0, 1);
      this._innerTable.Dock = System.Windows.Forms.DockStyle.Fill;
      this._innerTable.LineColor = System.Drawing.Color.Empty;
      this._innerTable.LineWidth = 0F;
      this._innerTable.Location = new System.Drawing.Point(15, 10);
      this._innerTable.Margin = new System.Windows.Forms.Padding(0);
      this._innerTable.Name = "_innerTable";
      this._innerTable.RowCount = 3;
      this._innerTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this._innerTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._innerTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this._innerTable.Size = new System.Drawing.Size(49, 30);
      this._innerTable.TabIndex = 7;
      // 
      // _captionPanel
      // 
      this._captionPanel.AutoSize = true;
      this._captionPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._captionPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this._captionPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
      this._captionPanel.Controls.Add(this._captionLabel);
      this._captionPanel.Location = new System.Drawing.Point(0, 0);
      this._captionPanel.Margin = new System.Windows.Forms.Padding(0);
      this._captionPanel.Name = "_captionPanel";
      this._captionPanel.Size = new System.Drawing.Size(49, 30);
      this._captionPanel.TabIndex = 17;
      // 
      // _captionLabel
      // 
      this._captionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      this._captionLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.UIStyleController;
      this._captionLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyleSubHeading;
      this._captionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._captionLabel.Location = new System.Drawing.Point(0, 0);
      this._captionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
      this._captionLabel.MinimumSize = new System.Drawing.Size(0, 30);
      this._captionLabel.Name = "_captionLabel";
      this._captionLabel.Size = new System.Drawing.Size(49, 19);
      this._captionLabel.TabIndex = 8;
      this._captionLabel.Text = "Folders";
      // 
      // _innerPanel
      // 
      this._innerPanel.AutoSize = true;
      this._innerPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._innerPanel.ColumnCount = 2;
      this._innerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._innerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._innerPanel.Controls.Add(this._searchControl, 1, 0);
      this._innerPanel.Controls.Add(this._controlPanel, 0, 0);
      this._innerPanel.Dock = System.Windows.Forms.DockStyle.Right;
      this._innerPanel.LineColor = System.Drawing.Color.Empty;
      this._innerPanel.LineWidth = 0F;
      this._innerPanel.Location = new System.Drawing.Point(69, 10);
      this._innerPanel.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
      this._innerPanel.Name = "_innerPanel";
      this._innerPanel.RowCount = 1;
      this._innerPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._innerPanel.Size = new System.Drawing.Size(218, 30);
      this._innerPanel.TabIndex = 18;
      // 
      // _searchControl
      // 
      this._searchControl.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.UIStyleController;
      this._searchControl.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.StyleSearchControl;
      this._searchControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._searchControl.Location = new System.Drawing.Point(10, 0);
      this._searchControl.Margin = new System.Windows.Forms.Padding(0);
      this._searchControl.MinimumSize = new System.Drawing.Size(0, 30);
      this._searchControl.Name = "_searchControl";
      this._searchControl.Properties.AutoHeight = false;
      this._searchControl.Properties.Image = this._searchControl.ImageSearch;
      this._searchControl.Properties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
      this._searchControl.Properties.NullValuePrompt = "Search";
      this._searchControl.Properties.NullValuePromptShowForEmptyValue = true;
      this._searchControl.SearchText = null;
      this._searchControl.Size = new System.Drawing.Size(208, 30);
      this._searchControl.TabIndex = 7;
      // 
      // _controlPanel
      // 
      this._controlPanel.AutoSize = true;
      this._controlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._controlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this._controlPanel.Location = new System.Drawing.Point(0, 0);
      this._controlPanel.Margin = new System.Windows.Forms.Padding(0);
      this._controlPanel.MinimumSize = new System.Drawing.Size(10, 0);
      this._controlPanel.Name = "_controlPanel";
      this._controlPanel.Size = new System.Drawing.Size(10, 30);
      this._controlPanel.TabIndex = 17;
      // 
      // FolderFilterView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._treeListView);
      this.Controls.Add(this._headerPanel);
      this.Name = "FolderFilterView";
      this.Size = new System.Drawing.Size(302, 319);
      ((System.ComponentModel.ISupportInitialize)(this._headerPanel)).EndInit();
      this._headerPanel.ResumeLayout(false);
      this._headerPanel.PerformLayout();
      this._topTableLayout.ResumeLayout(false);
      this._topTableLayout.PerformLayout();
      this._innerTable.ResumeLayout(false);
      this._innerTable.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._captionPanel)).EndInit();
      this._captionPanel.ResumeLayout(false);
      this._captionPanel.PerformLayout();
      this._innerPanel.ResumeLayout(false);
      this._innerPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this._searchControl.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private FolderTreeListView _treeListView;
    private Garvanex.Controls.Controls.CscPanel _headerPanel;
    private Garvanex.Controls.UserControls.CscLine _headerBottomLine;
    private Garvanex.Controls.Layouts.CscTableLayoutPanel _topTableLayout;
    private Garvanex.Controls.Layouts.CscTableLayoutPanel _innerTable;
    private Garvanex.Controls.Controls.CscPanel _captionPanel;
    private Garvanex.Controls.Controls.CscLabel _captionLabel;
    private Garvanex.Controls.Layouts.CscTableLayoutPanel _innerPanel;
    private System.Windows.Forms.Panel _controlPanel;
    private Garvanex.Controls.Controls.CscSearchControl _searchControl;
  }
}
