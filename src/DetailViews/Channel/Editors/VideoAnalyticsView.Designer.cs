using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
   partial class VideoAnalyticsView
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
         if(disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoAnalyticsView));
            this.garvanexViewFooterControl1 = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this._commandPanel = new System.Windows.Forms.Panel();
            this.LeftCommandPanel = new System.Windows.Forms.Panel();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._container = new Garvanex.Controls.Controls.CscSplitContainer();
            this._videoContainer = new System.Windows.Forms.Panel();
            this._video = new Garvanex.Controls.UserControls.CustomDrawControl();
            this._topPanel = new System.Windows.Forms.Panel();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._topTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.garvanexFlowLayoutPanel1 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._delete = new Garvanex.Controls.Controls.CscIconButton();
            this._showAllItems = new Garvanex.Controls.Controls.CscCheckEdit();
            this._videoControls = new Garvanex.Controls.Controls.CscPanel();
            this._bottomLine = new Garvanex.Controls.UserControls.CscLine();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._aspect = new Garvanex.Controls.Controls.CscCheckEdit();
            this._itemSpliContaner = new Garvanex.Controls.Controls.CscSplitContainer();
            this._elements = new Garvanex.Shell.Views.DetailViews.Channel.Editors.Elements.ElementsTableView();
            this._properties = new Csc.Views.PlaceHolderView();
            this.garvanexViewFooterControl1.Panel.SuspendLayout();
            this.garvanexViewFooterControl1.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._commandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._container)).BeginInit();
            this._container.SuspendLayout();
            this._videoContainer.SuspendLayout();
            this._topPanel.SuspendLayout();
            this._topTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._showAllItems.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._videoControls)).BeginInit();
            this._videoControls.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._aspect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._itemSpliContaner)).BeginInit();
            this._itemSpliContaner.SuspendLayout();
            this.SuspendLayout();
            // 
            // garvanexViewFooterControl1
            // 
            resources.ApplyResources(this.garvanexViewFooterControl1, "garvanexViewFooterControl1");
            this.garvanexViewFooterControl1.Name = "garvanexViewFooterControl1";
            // 
            // garvanexViewFooterControl1.Panel
            // 
            resources.ApplyResources(this.garvanexViewFooterControl1.Panel, "garvanexViewFooterControl1.Panel");
            this.garvanexViewFooterControl1.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.garvanexViewFooterControl1.Panel.Controls.Add(this._bottomTableLayout);
            this.garvanexViewFooterControl1.Panel.Name = "Panel";
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 1);
            this._bottomTableLayout.Controls.Add(this._commandPanel, 0, 1);
            this._bottomTableLayout.LineColor = System.Drawing.Color.Empty;
            this._bottomTableLayout.LineWidth = 0F;
            this._bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._apply);
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogButtonPanel;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Tools;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Tools;
            this._ok.Name = "_ok";
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Tools;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _commandPanel
            // 
            resources.ApplyResources(this._commandPanel, "_commandPanel");
            this._commandPanel.Controls.Add(this.LeftCommandPanel);
            this._commandPanel.Name = "_commandPanel";
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            this.LeftCommandPanel.BackColor = System.Drawing.Color.Transparent;
            this.LeftCommandPanel.Name = "LeftCommandPanel";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.DialogScreenNoIcon;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _container
            // 
            resources.ApplyResources(this._container, "_container");
            this._container.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this._container.Name = "_container";
            // 
            // _container.Panel1
            // 
            this._container.Panel1.Controls.Add(this._videoContainer);
            this._container.Panel1.Controls.Add(this._topPanel);
            this._container.Panel1.Controls.Add(this._videoControls);
            // 
            // _container.Panel2
            // 
            this._container.Panel2.Controls.Add(this._itemSpliContaner);
            this._container.Panel2.MinSize = 160;
            this._container.SplitterPosition = 600;
            // 
            // _videoContainer
            // 
            this._videoContainer.Controls.Add(this._video);
            resources.ApplyResources(this._videoContainer, "_videoContainer");
            this._videoContainer.Name = "_videoContainer";
            // 
            // _video
            // 
            resources.ApplyResources(this._video, "_video");
            this._video.Name = "_video";
            // 
            // _topPanel
            // 
            resources.ApplyResources(this._topPanel, "_topPanel");
            this._topPanel.BackColor = System.Drawing.Color.Transparent;
            this._topPanel.Controls.Add(this.garvanexLine1);
            this._topPanel.Controls.Add(this._topTableLayout);
            this._topPanel.Name = "_topPanel";
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _topTableLayout
            // 
            resources.ApplyResources(this._topTableLayout, "_topTableLayout");
            this._topTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._topTableLayout.Controls.Add(this.garvanexFlowLayoutPanel1, 0, 0);
            this._topTableLayout.Controls.Add(this._delete, 2, 0);
            this._topTableLayout.Controls.Add(this._showAllItems, 1, 0);
            this._topTableLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonTransparentPanel;
            this._topTableLayout.LineColor = System.Drawing.Color.Empty;
            this._topTableLayout.LineWidth = 0F;
            this._topTableLayout.Name = "_topTableLayout";
            // 
            // garvanexFlowLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexFlowLayoutPanel1, "garvanexFlowLayoutPanel1");
            this.garvanexFlowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";
            // 
            // _delete
            // 
            this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
            this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
            this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
            this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
            this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonCompact;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ControlFonts;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.Image = Images.icon_16_delete;
            this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            resources.ApplyResources(this._delete, "_delete");
            this._delete.Name = "_delete";
            // 
            // _showAllItems
            // 
            this._showAllItems.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CheckEditLabelStandardOverridden;
            this._showAllItems.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ControlFonts;
            resources.ApplyResources(this._showAllItems, "_showAllItems");
            this._showAllItems.Name = "_showAllItems";
            this._showAllItems.Properties.AutoWidth = true;
            this._showAllItems.Properties.Caption = resources.GetString("_showAllItems.Properties.Caption");
            // 
            // _videoControls
            // 
            resources.ApplyResources(this._videoControls, "_videoControls");
            this._videoControls.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._videoControls.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._videoControls.Controls.Add(this._bottomLine);
            this._videoControls.Controls.Add(this._table);
            this._videoControls.Name = "_videoControls";
            // 
            // _bottomLine
            // 
            resources.ApplyResources(this._bottomLine, "_bottomLine");
            this._bottomLine.LineWidth = 1;
            this._bottomLine.Name = "_bottomLine";
            this._bottomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._aspect, 0, 0);
            this._table.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonTransparentPanel;
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _aspect
            // 
            this._aspect.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CheckEditStandardNoBackground;
            this._aspect.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Tools;
            resources.ApplyResources(this._aspect, "_aspect");
            this._aspect.Name = "_aspect";
            this._aspect.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_aspect.Properties.Appearance.Font")));
            this._aspect.Properties.Appearance.Options.UseFont = true;
            this._aspect.Properties.AutoWidth = true;
            this._aspect.Properties.Caption = resources.GetString("_aspect.Properties.Caption");
            // 
            // _itemSpliContaner
            // 
            resources.ApplyResources(this._itemSpliContaner, "_itemSpliContaner");
            this._itemSpliContaner.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this._itemSpliContaner.Name = "_itemSpliContaner";
            // 
            // _itemSpliContaner.Panel1
            // 
            this._itemSpliContaner.Panel1.Controls.Add(this._elements);
            // 
            // _itemSpliContaner.Panel2
            // 
            this._itemSpliContaner.Panel2.Controls.Add(this._properties);
            this._itemSpliContaner.SplitterPosition = 350;
            // 
            // _elements
            // 
            resources.ApplyResources(this._elements, "_elements");
            this._elements.Name = "_elements";
            // 
            // _properties
            // 
            resources.ApplyResources(this._properties, "_properties");
            this._properties.Name = "_properties";
            // 
            // View
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Controls.Add(this._header);
            this.Controls.Add(this.garvanexViewFooterControl1);
            this.Name = "VideoAnalyticsView";
            this.garvanexViewFooterControl1.Panel.ResumeLayout(false);
            this.garvanexViewFooterControl1.Panel.PerformLayout();
            this.garvanexViewFooterControl1.ResumeLayout(false);
            this.garvanexViewFooterControl1.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._commandPanel.ResumeLayout(false);
            this._commandPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._container)).EndInit();
            this._container.ResumeLayout(false);
            this._videoContainer.ResumeLayout(false);
            this._topPanel.ResumeLayout(false);
            this._topPanel.PerformLayout();
            this._topTableLayout.ResumeLayout(false);
            this._topTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._showAllItems.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._videoControls)).EndInit();
            this._videoControls.ResumeLayout(false);
            this._videoControls.PerformLayout();
            this._table.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._aspect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._itemSpliContaner)).EndInit();
            this._itemSpliContaner.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

      }

      #endregion

      private Garvanex.Controls.UserControls.CscViewFooterControl garvanexViewFooterControl1;
      private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
      protected internal Garvanex.Controls.Layouts.CscTableLayoutPanel _bottomTableLayout;
      protected Garvanex.Controls.Layouts.CscFlowLayoutPanel RightCommandPanel;
      protected Garvanex.Controls.Controls.CscSimpleButton _ok;
      protected Garvanex.Controls.Controls.CscSimpleButton _cancel;
      protected internal System.Windows.Forms.Panel _commandPanel;
      protected internal System.Windows.Forms.Panel LeftCommandPanel;
      private Garvanex.Controls.Controls.CscSplitContainer _container;
      private Garvanex.Controls.UserControls.CustomDrawControl _video;
      private Garvanex.Controls.Controls.CscPanel _videoControls;
      private Garvanex.Controls.UserControls.CscLine _bottomLine;
      private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
      private Garvanex.Controls.Controls.CscCheckEdit _aspect;
      private System.Windows.Forms.Panel _topPanel;
      private Garvanex.Controls.Layouts.CscTableLayoutPanel _topTableLayout;
      private Garvanex.Controls.Layouts.CscFlowLayoutPanel garvanexFlowLayoutPanel1;
      private Garvanex.Controls.UserControls.CscLine garvanexLine1;
      private Garvanex.Controls.Controls.CscSplitContainer _itemSpliContaner;
      private Csc.Views.PlaceHolderView _properties;
      private Elements.ElementsTableView _elements;

      protected CscSimpleButton _apply;
      protected CscIconButton _delete;
      private Garvanex.Controls.Controls.CscCheckEdit _showAllItems;
      private System.Windows.Forms.Panel _videoContainer;
   }
}
