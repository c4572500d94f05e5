namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
    partial class CamioEventsPageView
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
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CamioEventsPageView));
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._splitter = new Garvanex.Controls.Controls.CscSplitterControl();
            this._tableView = new Garvanex.Shell.Views.DetailViews.ExternalService.Camio.CamioEventsTableView();
            this._editorView = new Garvanex.Shell.Views.DetailViews.ExternalService.Camio.CamioEventsEditorView();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.StringHeader;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;
            // 
            // _tableView
            // 
            resources.ApplyResources(this._tableView, "_tableView");
            this._tableView.Name = "_tableView";
            // 
            // _editorView
            // 
            resources.ApplyResources(this._editorView, "_editorView");
            this._editorView.Name = "_editorView";
            // 
            // CamioEventsPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableView);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._editorView);
            this.Controls.Add(this._header);
            this.Name = "CamioEventsPageView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CamioEventsEditorView _editorView;
        private Garvanex.Controls.Controls.CscSplitterControl _splitter;
        private CamioEventsTableView _tableView;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
    }
}
