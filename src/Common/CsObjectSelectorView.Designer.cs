namespace Garvanex.Shell.Views.Common
{
	partial class CsObjectSelectorView
	{
		private System.ComponentModel.IContainer components;
		private Garvanex.Controls.Controls.CscPanel _bottomPanel;
		private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
		protected internal Garvanex.Controls.Layouts.CscTableLayoutPanel _bottomTableLayout;
		protected internal Garvanex.Controls.Layouts.CscFlowLayoutPanel RightCommandPanel;
		protected Garvanex.Controls.Controls.CscSimpleButton _okButton;
		protected Garvanex.Controls.Controls.CscSimpleButton _cancelButton;
		protected internal System.Windows.Forms.Panel _commandPanel;
		protected internal System.Windows.Forms.Panel LeftCommandPanel;
		protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _customControlsPanel;
		private Garvanex.Controls.Controls.CscSplitContainer _container;
		protected Garvanex.Controls.Grids.CustomGrid.CscGridControl _grid;
		protected Garvanex.Controls.Grids.CustomGrid.CscGridView _gridView;
		private Garvanex.Shell.Views.Common.Folders.FolderFilterView _folderFilterView;
		protected Garvanex.Controls.Layouts.CscTableLayoutPanel _topTable;
		protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _rightActionLayout;
		private Garvanex.Controls.Controls.CscIconButton _edit;
		private Garvanex.Controls.Controls.CscIconButton _delete;
		protected Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
		protected Garvanex.Controls.Controls.CscLabel _caption;
		private Garvanex.Controls.UserControls.CscLine _topLine;
		private Garvanex.Controls.Controls.CscLabelCheckButton _folderFilterToggle;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CsObjectSelectorView));
			this._bottomPanel = new Garvanex.Controls.Controls.CscPanel();
			this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
			this._bottomTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this.RightCommandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._okButton = new Garvanex.Controls.Controls.CscSimpleButton();
			this._cancelButton = new Garvanex.Controls.Controls.CscSimpleButton();
			this._commandPanel = new System.Windows.Forms.Panel();
			this.LeftCommandPanel = new System.Windows.Forms.Panel();
			this._customControlsPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._container = new Garvanex.Controls.Controls.CscSplitContainer();
			this._folderFilterView = new Garvanex.Shell.Views.Common.Folders.FolderFilterView();
			this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
			this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
			this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._edit = new Garvanex.Controls.Controls.CscIconButton();
			this._delete = new Garvanex.Controls.Controls.CscIconButton();
			this._folderFilterToggle = new Garvanex.Controls.Controls.CscLabelCheckButton();
			this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._caption = new Garvanex.Controls.Controls.CscLabel();
			this._topLine = new Garvanex.Controls.UserControls.CscLine();
			((System.ComponentModel.ISupportInitialize)(this._bottomPanel)).BeginInit();
			this._footer.Panel.SuspendLayout();
			this._footer.SuspendLayout();
			this._bottomTableLayout.SuspendLayout();
			this.RightCommandPanel.SuspendLayout();
			this._commandPanel.SuspendLayout();
			this.LeftCommandPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._container)).BeginInit();
			this._container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
			this._topTable.SuspendLayout();
			this._rightActionLayout.SuspendLayout();
			this._leftActionLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// _bottomPanel
			// 
			this._bottomPanel.AutoSize = true;
			this._bottomPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._bottomPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
			this._bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._bottomPanel.Location = new System.Drawing.Point(0, 342);
			this._bottomPanel.Margin = new System.Windows.Forms.Padding(0);
			this._bottomPanel.Name = "_bottomPanel";
			this._bottomPanel.Size = new System.Drawing.Size(704, 0);
			this._bottomPanel.TabIndex = 13;
			// 
			// _footer
			// 
			this._footer.AutoSize = true;
			this._footer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._footer.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._footer.Location = new System.Drawing.Point(0, 342);
			this._footer.Name = "_footer";
			// 
			// _footer.Panel
			// 
			this._footer.Panel.AutoSize = true;
			this._footer.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
			this._footer.Panel.Controls.Add(this._bottomTableLayout);
			this._footer.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._footer.Panel.Location = new System.Drawing.Point(0, 1);
			this._footer.Panel.Margin = new System.Windows.Forms.Padding(0);
			this._footer.Panel.Name = "Panel";
			this._footer.Panel.Size = new System.Drawing.Size(704, 60);
			this._footer.Panel.TabIndex = 1;
			this._footer.Size = new System.Drawing.Size(704, 61);
			this._footer.TabIndex = 14;
			// 
			// _bottomTableLayout
			// 
			this._bottomTableLayout.AutoSize = true;
			this._bottomTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
			this._bottomTableLayout.ColumnCount = 2;
			this._bottomTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._bottomTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 0);
			this._bottomTableLayout.Controls.Add(this._commandPanel, 0, 0);
			this._bottomTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this._bottomTableLayout.LineColor = System.Drawing.Color.Empty;
			this._bottomTableLayout.LineWidth = 0F;
			this._bottomTableLayout.Location = new System.Drawing.Point(0, 0);
			this._bottomTableLayout.Margin = new System.Windows.Forms.Padding(0);
			this._bottomTableLayout.Name = "_bottomTableLayout";
			this._bottomTableLayout.RowCount = 1;
			this._bottomTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._bottomTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this._bottomTableLayout.Size = new System.Drawing.Size(704, 60);
			this._bottomTableLayout.TabIndex = 13;
			// 
			// RightCommandPanel
			// 
			this.RightCommandPanel.AutoSize = true;
			this.RightCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.RightCommandPanel.Controls.Add(this._okButton);
			this.RightCommandPanel.Controls.Add(this._cancelButton);
			this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogCommandPanel;
			this.RightCommandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.RightCommandPanel.Location = new System.Drawing.Point(454, 0);
			this.RightCommandPanel.Margin = new System.Windows.Forms.Padding(0);
			this.RightCommandPanel.Name = "RightCommandPanel";
			this.RightCommandPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
			this.RightCommandPanel.Size = new System.Drawing.Size(250, 60);
			this.RightCommandPanel.TabIndex = 0;
			this.RightCommandPanel.WrapContents = false;
			// 
			// _okButton
			// 
			this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._okButton.AutoSize = true;
			this._okButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogButton;
			this._okButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Dialogs;
			this._okButton.Location = new System.Drawing.Point(20, 15);
			this._okButton.Margin = new System.Windows.Forms.Padding(5);
			this._okButton.MinimumSize = new System.Drawing.Size(100, 30);
			this._okButton.Name = "_okButton";
			this._okButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this._okButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this._okButton.Size = new System.Drawing.Size(100, 30);
			this._okButton.TabIndex = 0;
			this._okButton.Text = "OK";
			// 
			// _cancelButton
			// 
			this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._cancelButton.AutoSize = true;
			this._cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogButton;
			this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Dialogs;
			this._cancelButton.Location = new System.Drawing.Point(130, 15);
			this._cancelButton.Margin = new System.Windows.Forms.Padding(5);
			this._cancelButton.MinimumSize = new System.Drawing.Size(100, 30);
			this._cancelButton.Name = "_cancelButton";
			this._cancelButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this._cancelButton.Size = new System.Drawing.Size(100, 30);
			this._cancelButton.TabIndex = 1;
			this._cancelButton.Text = "Cancel";
			// 
			// _commandPanel
			// 
			this._commandPanel.AutoSize = true;
			this._commandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._commandPanel.Controls.Add(this.LeftCommandPanel);
			this._commandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._commandPanel.Location = new System.Drawing.Point(0, 0);
			this._commandPanel.Margin = new System.Windows.Forms.Padding(0);
			this._commandPanel.Name = "_commandPanel";
			this._commandPanel.Size = new System.Drawing.Size(454, 60);
			this._commandPanel.TabIndex = 11;
			// 
			// LeftCommandPanel
			// 
			this.LeftCommandPanel.AutoSize = true;
			this.LeftCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LeftCommandPanel.BackColor = System.Drawing.Color.Transparent;
			this.LeftCommandPanel.Controls.Add(this._customControlsPanel);
			this.LeftCommandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LeftCommandPanel.Location = new System.Drawing.Point(0, 0);
			this.LeftCommandPanel.Margin = new System.Windows.Forms.Padding(0);
			this.LeftCommandPanel.Name = "LeftCommandPanel";
			this.LeftCommandPanel.Size = new System.Drawing.Size(454, 60);
			this.LeftCommandPanel.TabIndex = 0;
			// 
			// _customControlsPanel
			// 
			this._customControlsPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogCommandPanel;
			this._customControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._customControlsPanel.Location = new System.Drawing.Point(0, 0);
			this._customControlsPanel.Margin = new System.Windows.Forms.Padding(0);
			this._customControlsPanel.Name = "_customControlsPanel";
			this._customControlsPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
			this._customControlsPanel.Size = new System.Drawing.Size(454, 60);
			this._customControlsPanel.TabIndex = 6;
			// 
			// _container
			// 
			this._container.Dock = System.Windows.Forms.DockStyle.Fill;
			this._container.Location = new System.Drawing.Point(0, 0);
			this._container.Name = "_container";
			this._container.Panel1.Controls.Add(this._folderFilterView);
			this._container.Panel1.Text = "Panel1";
			this._container.Panel2.Controls.Add(this._grid);
			this._container.Panel2.Controls.Add(this._topTable);
			this._container.Panel2.Text = "Panel2";
			this._container.Size = new System.Drawing.Size(704, 342);
			this._container.SplitterPosition = 250;
			this._container.TabIndex = 16;
			this._container.Text = "cscSplitContainer1";
			// 
			// _folderFilterView
			// 
			this._folderFilterView.Dock = System.Windows.Forms.DockStyle.Fill;
			this._folderFilterView.Location = new System.Drawing.Point(0, 0);
			this._folderFilterView.Name = "_folderFilterView";
			this._folderFilterView.Size = new System.Drawing.Size(250, 342);
			this._folderFilterView.TabIndex = 1;
			// 
			// _grid
			// 
			this._grid.Cursor = System.Windows.Forms.Cursors.Default;
			this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this._grid.Location = new System.Drawing.Point(0, 51);
			this._grid.MainView = this._gridView;
			this._grid.Margin = new System.Windows.Forms.Padding(0);
			this._grid.Name = "_grid";
			this._grid.Size = new System.Drawing.Size(453, 291);
			this._grid.TabIndex = 12;
			this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this._gridView});
			// 
			// _gridView
			// 
			this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
			this._gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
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
			this._topTable.Controls.Add(this._topLine, 0, 1);
			this._topTable.Dock = System.Windows.Forms.DockStyle.Top;
			this._topTable.LineColor = System.Drawing.Color.Empty;
			this._topTable.LineWidth = 0F;
			this._topTable.Location = new System.Drawing.Point(0, 0);
			this._topTable.Margin = new System.Windows.Forms.Padding(0);
			this._topTable.MinimumSize = new System.Drawing.Size(190, 0);
			this._topTable.Name = "_topTable";
			this._topTable.RowCount = 2;
			this._topTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._topTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._topTable.Size = new System.Drawing.Size(453, 51);
			this._topTable.TabIndex = 16;
			// 
			// _rightActionLayout
			// 
			this._rightActionLayout.AutoSize = true;
			this._rightActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._rightActionLayout.Controls.Add(this._edit);
			this._rightActionLayout.Controls.Add(this._delete);
			this._rightActionLayout.Controls.Add(this._folderFilterToggle);
			this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TableActionPanel;
			this._rightActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this._rightActionLayout.Location = new System.Drawing.Point(318, 0);
			this._rightActionLayout.Margin = new System.Windows.Forms.Padding(0);
			this._rightActionLayout.Name = "_rightActionLayout";
			this._rightActionLayout.Padding = new System.Windows.Forms.Padding(0, 5, 10, 5);
			this._rightActionLayout.Size = new System.Drawing.Size(135, 50);
			this._rightActionLayout.TabIndex = 1;
			this._rightActionLayout.WrapContents = false;
			// 
			// _edit
			// 
			this._edit.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_edit.Appearance.DisabledImage")));
			this._edit.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_edit.Appearance.HoverImage")));
			this._edit.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_edit.Appearance.Image")));
			this._edit.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_edit.Appearance.PressedImage")));
			this._edit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this._edit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.IconButtons;
			this._edit.DialogResult = System.Windows.Forms.DialogResult.None;
			this._edit.Dock = System.Windows.Forms.DockStyle.Fill;
			this._edit.Image = Images.icon_16_details;
			this._edit.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this._edit.Inflate = 0;
			this._edit.IsRounded = false;
			this._edit.Location = new System.Drawing.Point(5, 10);
			this._edit.Margin = new System.Windows.Forms.Padding(5);
			this._edit.MinimumSize = new System.Drawing.Size(30, 30);
			this._edit.Name = "_edit";
			this._edit.Size = new System.Drawing.Size(30, 30);
			this._edit.TabIndex = 0;
			// 
			// _delete
			// 
			this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
			this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
			this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
			this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
			this._delete.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.IconButtons;
			this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
			this._delete.Dock = System.Windows.Forms.DockStyle.Fill;
			this._delete.Image = Images.icon_16_delete;
			this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this._delete.Inflate = 0;
			this._delete.IsRounded = false;
			this._delete.Location = new System.Drawing.Point(45, 10);
			this._delete.Margin = new System.Windows.Forms.Padding(5);
			this._delete.MinimumSize = new System.Drawing.Size(30, 30);
			this._delete.Name = "_delete";
			this._delete.Size = new System.Drawing.Size(30, 30);
			this._delete.TabIndex = 1;
			// 
			// _folderFilterToggle
			// 
			this._folderFilterToggle.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_folderToggle.Appearance.DisabledImage")));
			this._folderFilterToggle.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_folderToggle.Appearance.HoverImage")));
			this._folderFilterToggle.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_folderToggle.Appearance.Image")));
			this._folderFilterToggle.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_folderToggle.Appearance.PressedImage")));
			this._folderFilterToggle.Checked = true;
			this._folderFilterToggle.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToggleButton;
			this._folderFilterToggle.DialogResult = System.Windows.Forms.DialogResult.None;
			this._folderFilterToggle.Image = Images.icon_16_folder_tree;
			this._folderFilterToggle.Inflate = 0;
			this._folderFilterToggle.IsRounded = false;
			this._folderFilterToggle.Location = new System.Drawing.Point(90, 10);
			this._folderFilterToggle.Margin = new System.Windows.Forms.Padding(10, 5, 5, 5);
			this._folderFilterToggle.MinimumSize = new System.Drawing.Size(30, 30);
			this._folderFilterToggle.Name = "_folderFilterToggle";
			this._folderFilterToggle.Size = new System.Drawing.Size(30, 30);
			this._folderFilterToggle.TabIndex = 2;
			// 
			// _leftActionLayout
			// 
			this._leftActionLayout.AutoSize = true;
			this._leftActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._leftActionLayout.Controls.Add(this._caption);
			this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TableActionPanel;
			this._leftActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this._leftActionLayout.Location = new System.Drawing.Point(0, 0);
			this._leftActionLayout.Margin = new System.Windows.Forms.Padding(0);
			this._leftActionLayout.Name = "_leftActionLayout";
			this._leftActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
			this._leftActionLayout.Size = new System.Drawing.Size(66, 50);
			this._leftActionLayout.TabIndex = 0;
			this._leftActionLayout.WrapContents = false;
			// 
			// _caption
			// 
			this._caption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TableCaption;
			this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TableCaption;
			this._caption.Dock = System.Windows.Forms.DockStyle.Fill;
			this._caption.Location = new System.Drawing.Point(15, 10);
			this._caption.Margin = new System.Windows.Forms.Padding(5);
			this._caption.MinimumSize = new System.Drawing.Size(0, 30);
			this._caption.Name = "_caption";
			this._caption.Size = new System.Drawing.Size(36, 30);
			this._caption.TabIndex = 1;
			this._caption.Text = "Items";
			// 
			// _topLine
			// 
			this._topLine.AutoSize = true;
			this._topLine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._topTable.SetColumnSpan(this._topLine, 3);
			this._topLine.Dock = System.Windows.Forms.DockStyle.Top;
			this._topLine.LineWidth = 1;
			this._topLine.Location = new System.Drawing.Point(0, 50);
			this._topLine.Margin = new System.Windows.Forms.Padding(0);
			this._topLine.Name = "_topLine";
			this._topLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			this._topLine.Size = new System.Drawing.Size(453, 1);
			this._topLine.TabIndex = 2;
			// 
			// CsObjectSelectorView
			// 
			this.Controls.Add(this._container);
			this.Controls.Add(this._bottomPanel);
			this.Controls.Add(this._footer);
			this.Name = "CsObjectSelectorView";
			this.Size = new System.Drawing.Size(704, 403);
			((System.ComponentModel.ISupportInitialize)(this._bottomPanel)).EndInit();
			this._footer.Panel.ResumeLayout(false);
			this._footer.Panel.PerformLayout();
			this._footer.ResumeLayout(false);
			this._footer.PerformLayout();
			this._bottomTableLayout.ResumeLayout(false);
			this._bottomTableLayout.PerformLayout();
			this.RightCommandPanel.ResumeLayout(false);
			this.RightCommandPanel.PerformLayout();
			this._commandPanel.ResumeLayout(false);
			this._commandPanel.PerformLayout();
			this.LeftCommandPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._container)).EndInit();
			this._container.ResumeLayout(false);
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
	}
}
