namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    partial class DataOverlayView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataOverlayView));
            this.cscViewFooterControl1 = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._resetToDefaults = new Garvanex.Controls.Controls.CscSimpleButton();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this._commandPanel = new System.Windows.Forms.Panel();
            this.LeftCommandPanel = new System.Windows.Forms.Panel();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._container = new Garvanex.Controls.Controls.CscSplitContainer();
            this._videoContainer = new System.Windows.Forms.Panel();
            this._video = new Garvanex.Controls.UserControls.CustomDrawControl();
            this._videoControls = new Garvanex.Controls.Controls.CscPanel();
            this._bottomLine = new Garvanex.Controls.UserControls.CscLine();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._aspect = new Garvanex.Controls.Controls.CscCheckEdit();
            this._propertiesPlaceHolder = new Csc.Views.PlaceHolderView();
            this.cscViewFooterControl1.Panel.SuspendLayout();
            this.cscViewFooterControl1.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._commandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._container)).BeginInit();
            this._container.SuspendLayout();
            this._videoContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._videoControls)).BeginInit();
            this._videoControls.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._aspect.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cscViewFooterControl1
            // 
            resources.ApplyResources(this.cscViewFooterControl1, "cscViewFooterControl1");
            this.cscViewFooterControl1.Name = "cscViewFooterControl1";
            // 
            // cscViewFooterControl1.Panel
            // 
            resources.ApplyResources(this.cscViewFooterControl1.Panel, "cscViewFooterControl1.Panel");
            this.cscViewFooterControl1.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cscViewFooterControl1.Panel.Controls.Add(this._bottomTableLayout);
            this.cscViewFooterControl1.Panel.Name = "Panel";
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 1);
            this._bottomTableLayout.Controls.Add(this._commandPanel, 0, 1);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._resetToDefaults);
            this.RightCommandPanel.Controls.Add(this._apply);
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ApplyButtonPanelStyleNormal;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _resetToDefaults
            // 
            resources.ApplyResources(this._resetToDefaults, "_resetToDefaults");
            this._resetToDefaults.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ApplyButtonStyleNormal;
            this._resetToDefaults.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonApplyResetLight;
            this._resetToDefaults.Name = "_resetToDefaults";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ApplyButtonStyleNormal;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonApplyResetLight;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ApplyButtonStyleNormal;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonApplyResetLight;
            this._ok.Name = "_ok";
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ApplyButtonStyleNormal;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonApplyResetLight;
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
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Default;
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
            this._container.Panel1.Controls.Add(this._videoControls);
            resources.ApplyResources(this._container.Panel1, "_container.Panel1");
            // 
            // _container.Panel2
            // 
            this._container.Panel2.Controls.Add(this._propertiesPlaceHolder);
            this._container.Panel2.MinSize = 160;
            resources.ApplyResources(this._container.Panel2, "_container.Panel2");
            this._container.SplitterPosition = 444;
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
            this._table.Name = "_table";
            // 
            // _aspect
            // 
            this._aspect.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CheckEdit;
            resources.ApplyResources(this._aspect, "_aspect");
            this._aspect.Name = "_aspect";
            this._aspect.Properties.AutoWidth = true;
            this._aspect.Properties.Caption = resources.GetString("_aspect.Properties.Caption");
            // 
            // _propertiesPlaceHolder
            // 
            resources.ApplyResources(this._propertiesPlaceHolder, "_propertiesPlaceHolder");
            this._propertiesPlaceHolder.Name = "_propertiesPlaceHolder";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Controls.Add(this.cscViewFooterControl1);
            this.Controls.Add(this._header);
            this.Name = "DataOverlayView";
            this.cscViewFooterControl1.Panel.ResumeLayout(false);
            this.cscViewFooterControl1.Panel.PerformLayout();
            this.cscViewFooterControl1.ResumeLayout(false);
            this.cscViewFooterControl1.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._commandPanel.ResumeLayout(false);
            this._commandPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._container)).EndInit();
            this._container.ResumeLayout(false);
            this._videoContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._videoControls)).EndInit();
            this._videoControls.ResumeLayout(false);
            this._videoControls.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._aspect.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.UserControls.CscViewFooterControl cscViewFooterControl1;
        protected internal Garvanex.Controls.Layouts.CscTableLayoutPanel _bottomTableLayout;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.CscSimpleButton _ok;
        protected Garvanex.Controls.Controls.CscSimpleButton _cancel;
        protected internal System.Windows.Forms.Panel _commandPanel;
        protected internal System.Windows.Forms.Panel LeftCommandPanel;
        protected Garvanex.Controls.Controls.CscSimpleButton _apply;
        private Garvanex.Controls.Controls.CscSplitContainer _container;
        private System.Windows.Forms.Panel _videoContainer;
        private Garvanex.Controls.UserControls.CustomDrawControl _video;
        private Garvanex.Controls.Controls.CscSimpleButton _resetToDefaults;
        private Csc.Views.PlaceHolderView _propertiesPlaceHolder;
        private Garvanex.Controls.Controls.CscPanel _videoControls;
        private Garvanex.Controls.UserControls.CscLine _bottomLine;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.Controls.CscCheckEdit _aspect;
    }
}
