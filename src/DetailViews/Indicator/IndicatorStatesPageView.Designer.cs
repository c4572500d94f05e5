using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    partial class IndicatorStatesPageView
    {
        System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndicatorStatesPageView));
            this._splitter = new Garvanex.Controls.Controls.CscSplitterControl();
            this._tableView = new IndicatorStatesTableView();
            this._editorView = new IndicatorStateEditorView();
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
            // IndicatorStatesPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableView);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._editorView);
            this.Name = "IndicatorStatesPageView";
            this.ResumeLayout(false);
        }

        private IndicatorStateEditorView _editorView;
        private CscSplitterControl _splitter;
        private IndicatorStatesTableView _tableView;
    }
}
