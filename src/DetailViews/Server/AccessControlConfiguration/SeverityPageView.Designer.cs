namespace Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration
{
    using System.ComponentModel;

    using Garvanex.Controls.Controls;

    using DevExpress.XtraEditors;

    partial class SeverityPageView
    {
        private IContainer components;

        private CscSplitterControl _splitter;
        private SeverityTableView _tableView;
        private SeverityEditorView _editorView;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeverityPageView));
            this._splitter = new Garvanex.Controls.Controls.CscSplitterControl();
            this._tableView = new Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration.SeverityTableView();
            this._editorView = new Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration.SeverityEditorView();
            this.SuspendLayout();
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
            // SeverityPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableView);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._editorView);
            this.Name = "IndicatorStatesPageView";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
