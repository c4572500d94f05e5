using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;

namespace Garvanex.Shell.Views.Common
{
    partial class VideoView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoView));
            this.garvanexViewFooterControl1 = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._commandPanel = new System.Windows.Forms.Panel();
            this.LeftCommandPanel = new System.Windows.Forms.Panel();
            this._flow = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._aspect = new Garvanex.Controls.Controls.CscCheckEdit();
            this._lowResoluton = new Garvanex.Controls.Controls.CscCheckEdit();
            this._video = new Garvanex.Controls.UserControls.CustomDrawControl();
            this.garvanexViewFooterControl1.Panel.SuspendLayout();
            this.garvanexViewFooterControl1.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this._commandPanel.SuspendLayout();
            this.LeftCommandPanel.SuspendLayout();
            this._flow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._aspect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lowResoluton.Properties)).BeginInit();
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
            this.garvanexViewFooterControl1.Panel.BackColor = System.Drawing.Color.Transparent;
            this.garvanexViewFooterControl1.Panel.Controls.Add(this._bottomTableLayout);
            this.garvanexViewFooterControl1.Panel.Name = "Panel";
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._bottomTableLayout.Controls.Add(this._commandPanel, 0, 1);
            this._bottomTableLayout.Name = "_bottomTableLayout";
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
            this.LeftCommandPanel.Controls.Add(this._flow);
            this.LeftCommandPanel.Name = "LeftCommandPanel";
            // 
            // _flow
            // 
            resources.ApplyResources(this._flow, "_flow");
            this._flow.Controls.Add(this._aspect);
            this._flow.Controls.Add(this._lowResoluton);
            this._flow.CscControlProperties.ControlStyle = ControlStyleKind.Transparent;
            this._flow.Name = "_flow";
            // 
            // _aspect
            // 
            this._aspect.CscControlProperties.ControlStyle = ControlStyleKind.Title;
            resources.ApplyResources(this._aspect, "_aspect");
            this._aspect.Name = "_aspect";
            this._aspect.Properties.AutoWidth = true;
            this._aspect.Properties.Caption = resources.GetString("_aspect.Properties.Caption");
            // 
            // _lowResoluton
            // 
            this._lowResoluton.CscControlProperties.ControlStyle = ControlStyleKind.Title;
            resources.ApplyResources(this._lowResoluton, "_lowResoluton");
            this._lowResoluton.Name = "_lowResoluton";
            this._lowResoluton.Properties.AutoWidth = true;
            this._lowResoluton.Properties.Caption = resources.GetString("_lowResoluton.Properties.Caption");
            // 
            // _video
            // 
            resources.ApplyResources(this._video, "_video");
            this._video.Name = "_video";
            // 
            // VideoView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._video);
            this.Controls.Add(this.garvanexViewFooterControl1);
            this.Name = "VideoView";
            this.garvanexViewFooterControl1.Panel.ResumeLayout(false);
            this.garvanexViewFooterControl1.Panel.PerformLayout();
            this.garvanexViewFooterControl1.ResumeLayout(false);
            this.garvanexViewFooterControl1.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this._commandPanel.ResumeLayout(false);
            this._commandPanel.PerformLayout();
            this.LeftCommandPanel.ResumeLayout(false);
            this.LeftCommandPanel.PerformLayout();
            this._flow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._aspect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lowResoluton.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.UserControls.CscViewFooterControl garvanexViewFooterControl1;
        protected internal Garvanex.Controls.Layouts.CscTableLayoutPanel _bottomTableLayout;
        protected internal System.Windows.Forms.Panel _commandPanel;
        protected internal System.Windows.Forms.Panel LeftCommandPanel;
        private Garvanex.Controls.UserControls.CustomDrawControl _video;
        private CscFlowLayoutPanel _flow;
        private Garvanex.Controls.Controls.CscCheckEdit _aspect;
        private Garvanex.Controls.Controls.CscCheckEdit _lowResoluton;
    }
}
