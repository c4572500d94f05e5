namespace Garvanex.Shell.Views.DetailViews.Report
{
    partial class ExecuteReportView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExecuteReportView));
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this._buttons = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._progress = new Garvanex.Controls.Controls.CscMarqueeProgressbar();
            this._pdfViewer = new Garvanex.Controls.UserControls.CscPdfViewerControl();
            this._textViewer = new Garvanex.Controls.Controls.CscRichEditViewerControl();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._buttons.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._progress.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._buttons);
            this._footer.Panel.Name = "Panel";
            // 
            // _buttons
            // 
            resources.ApplyResources(this._buttons, "_buttons");
            this._buttons.Controls.Add(this._ok);
            this._buttons.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlowLayoutPanel;
            this._buttons.Name = "_buttons";
            // 
            // _ok
            // 
            this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.NormalButton;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Light;
            resources.ApplyResources(this._ok, "_ok");
            this._ok.Name = "_ok";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Form;
            this._header.IsFormHeader = false;
            this._header.Name = "_header";
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._progress, 1, 1);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _progress
            // 
            this._progress.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.MarqueeProgressbar;
            this._progress.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DarkGrey;
            resources.ApplyResources(this._progress, "_progress");
            this._progress.Name = "_progress";
            this._progress.Properties.ShowTitle = true;
            // 
            // _pdfViewer
            // 
            resources.ApplyResources(this._pdfViewer, "_pdfViewer");
            this._pdfViewer.Name = "_pdfViewer";
            // 
            // _textViewer
            // 
            this._textViewer.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            resources.ApplyResources(this._textViewer, "_textViewer");
            this._textViewer.EnableToolTips = true;
            this._textViewer.Name = "_textViewer";
            this._textViewer.ReadOnly = true;
            this._textViewer.Views.SimpleView.BackColor = System.Drawing.Color.WhiteSmoke;
            this._textViewer.Views.SimpleView.Padding = new System.Windows.Forms.Padding(5);
            // 
            // ExecuteReportView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._textViewer);
            this.Controls.Add(this._pdfViewer);
            this.Controls.Add(this.garvanexTableLayoutPanel1);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "ExecuteReportView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._buttons.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._progress.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _buttons;
        private Garvanex.Controls.Controls.CscSimpleButton _ok;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.Controls.CscMarqueeProgressbar _progress;
        private Garvanex.Controls.UserControls.CscPdfViewerControl _pdfViewer;
        private Garvanex.Controls.Controls.CscRichEditViewerControl _textViewer;
    }
}
