namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    public partial class ServerAutoDiscoveryView
    {
        private System.ComponentModel.IContainer components = null;
        private Garvanex.Controls.Controls.CscSplitterControl _splitter;
        public Garvanex.Controls.NavBar.CscNavBarControl NavigationView;
        private Garvanex.Controls.Controls.CscPanel _leftPanel;
        public Garvanex.Controls.Controls.CscSplitContainer InnerSplitContainer;
        public Csc.Views.ViewCollection ViewCollection1;
        public Csc.Views.ViewCollection ViewCollection2;
        private Garvanex.Controls.UserControls.CscLine _line1;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _progressTableLayout;
        private Garvanex.Controls.Controls.CscLabel _labelInfo2;
        private Garvanex.Controls.Controls.CscSimpleButton _buttonStop;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _startButtonTableLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _buttonStart;
        private Garvanex.Controls.Controls.CscLabel _labelInfo1;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel cscTableLayoutPanel1;
        private Garvanex.Controls.Controls.CscProgressBar _progressBar;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerAutoDiscoveryView));
            this._splitter = new Garvanex.Controls.Controls.CscSplitterControl();
            this.NavigationView = new Garvanex.Controls.NavBar.CscNavBarControl();
            this._leftPanel = new Garvanex.Controls.Controls.CscPanel();
            this.InnerSplitContainer = new Garvanex.Controls.Controls.CscSplitContainer();
            this.ViewCollection1 = new Csc.Views.ViewCollection();
            this.ViewCollection2 = new Csc.Views.ViewCollection();
            this._line1 = new Garvanex.Controls.UserControls.CscLine();
            this._progressTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._labelInfo2 = new Garvanex.Controls.Controls.CscLabel();
            this._buttonStop = new Garvanex.Controls.Controls.CscSimpleButton();
            this.cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._progressBar = new Garvanex.Controls.Controls.CscProgressBar();
            this._startButtonTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._buttonStart = new Garvanex.Controls.Controls.CscSimpleButton();
            this._labelInfo1 = new Garvanex.Controls.Controls.CscLabel();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this.Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NavigationView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).BeginInit();
            this._leftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).BeginInit();
            this.InnerSplitContainer.SuspendLayout();
            this._progressTableLayout.SuspendLayout();
            this.cscTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._progressBar.Properties)).BeginInit();
            this._startButtonTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._leftPanel);
            this.Panel.Controls.Add(this._splitter);
            this.Panel.Controls.Add(this.NavigationView);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.LookAndFeel.SkinName = "CSC Default";
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;
            // 
            // NavigationView
            // 
            this.NavigationView.ActiveGroup = null;
            this.NavigationView.AllowGlyphSkinning = true;
            resources.ApplyResources(this.NavigationView, "NavigationView");
            this.NavigationView.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this.NavigationView.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInGroupAndAllowAutoSelect;
            this.NavigationView.Name = "NavigationView";
            this.NavigationView.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.NavigationView.OptionsNavPane.ShowExpandButton = false;
            this.NavigationView.OptionsNavPane.ShowOverflowButton = false;
            this.NavigationView.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.NavigationView.View = new Garvanex.Controls.NavBar.CscSkinNavigationPaneViewInfoRegistrator("CSC Default");
            // 
            // _leftPanel
            // 
            this._leftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._leftPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._leftPanel.Controls.Add(this.InnerSplitContainer);
            this._leftPanel.Controls.Add(this._line1);
            this._leftPanel.Controls.Add(this._progressTableLayout);
            this._leftPanel.Controls.Add(this._startButtonTableLayout);
            this._leftPanel.Controls.Add(this._header);
            resources.ApplyResources(this._leftPanel, "_leftPanel");
            this._leftPanel.Name = "_leftPanel";
            // 
            // InnerSplitContainer
            // 
            resources.ApplyResources(this.InnerSplitContainer, "InnerSplitContainer");
            this.InnerSplitContainer.Name = "InnerSplitContainer";
            // 
            // InnerSplitContainer.Panel1
            // 
            this.InnerSplitContainer.Panel1.Controls.Add(this.ViewCollection1);
            resources.ApplyResources(this.InnerSplitContainer.Panel1, "InnerSplitContainer.Panel1");
            // 
            // InnerSplitContainer.Panel2
            // 
            this.InnerSplitContainer.Panel2.Controls.Add(this.ViewCollection2);
            resources.ApplyResources(this.InnerSplitContainer.Panel2, "InnerSplitContainer.Panel2");
            this.InnerSplitContainer.SplitterPosition = 299;
            // 
            // ViewCollection1
            // 
            resources.ApplyResources(this.ViewCollection1, "ViewCollection1");
            this.ViewCollection1.Name = "ViewCollection1";
            // 
            // ViewCollection2
            // 
            resources.ApplyResources(this.ViewCollection2, "ViewCollection2");
            this.ViewCollection2.Name = "ViewCollection2";
            // 
            // _line1
            // 
            resources.ApplyResources(this._line1, "_line1");
            this._line1.LineWidth = 1;
            this._line1.Name = "_line1";
            this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _progressTableLayout
            // 
            resources.ApplyResources(this._progressTableLayout, "_progressTableLayout");
            this._progressTableLayout.Controls.Add(this._labelInfo2, 0, 0);
            this._progressTableLayout.Controls.Add(this._buttonStop, 2, 0);
            this._progressTableLayout.Controls.Add(this.cscTableLayoutPanel1, 1, 0);
            this._progressTableLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Window;
            this._progressTableLayout.Name = "_progressTableLayout";
            // 
            // _labelInfo2
            // 
            this._labelInfo2.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._labelInfo2.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            resources.ApplyResources(this._labelInfo2, "_labelInfo2");
            this._labelInfo2.Name = "_labelInfo2";
            // 
            // _buttonStop
            // 
            resources.ApplyResources(this._buttonStop, "_buttonStop");
            this._buttonStop.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._buttonStop.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonFlat;
            this._buttonStop.Name = "_buttonStop";
            this._buttonStop.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // cscTableLayoutPanel1
            // 
            resources.ApplyResources(this.cscTableLayoutPanel1, "cscTableLayoutPanel1");
            this.cscTableLayoutPanel1.Controls.Add(this._progressBar, 0, 1);
            this.cscTableLayoutPanel1.Name = "cscTableLayoutPanel1";
            // 
            // _progressBar
            // 
            this._progressBar.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Progress;
            this._progressBar.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            resources.ApplyResources(this._progressBar, "_progressBar");
            this._progressBar.Name = "_progressBar";
            this._progressBar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_progressBar.Properties.Appearance.Font")));
            this._progressBar.Properties.AutoHeight = ((bool)(resources.GetObject("_progressBar.Properties.AutoHeight")));
            this._progressBar.Properties.ShowTitle = true;
            // 
            // _startButtonTableLayout
            // 
            resources.ApplyResources(this._startButtonTableLayout, "_startButtonTableLayout");
            this._startButtonTableLayout.Controls.Add(this._buttonStart, 0, 0);
            this._startButtonTableLayout.Controls.Add(this._labelInfo1, 1, 0);
            this._startButtonTableLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Window;
            this._startButtonTableLayout.Name = "_startButtonTableLayout";
            // 
            // _buttonStart
            // 
            resources.ApplyResources(this._buttonStart, "_buttonStart");
            this._buttonStart.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._buttonStart.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonFlat;
            this._buttonStart.Name = "_buttonStart";
            this._buttonStart.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _labelInfo1
            // 
            this._labelInfo1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._labelInfo1.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            resources.ApplyResources(this._labelInfo1, "_labelInfo1");
            this._labelInfo1.Name = "_labelInfo1";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Raised;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ServerAutoDiscoveryView";
            this.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NavigationView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).EndInit();
            this._leftPanel.ResumeLayout(false);
            this._leftPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).EndInit();
            this.InnerSplitContainer.ResumeLayout(false);
            this._progressTableLayout.ResumeLayout(false);
            this._progressTableLayout.PerformLayout();
            this.cscTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._progressBar.Properties)).EndInit();
            this._startButtonTableLayout.ResumeLayout(false);
            this._startButtonTableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
