/*
 * Hosts a severity table, a splitter and an editor view, and passes the page view model's table
 * and editor view models down to those two children when a view model is bound. The splitter is
 * shown or hidden together with the editor, so hiding the editor also removes the divider.
 * Unbinding detaches both children and clears this view's control bindings.
 */
using System;
using System.Drawing;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy
{
    public class SeverityPageView : CscXtraView
    {
        private System.ComponentModel.IContainer components;
        private SeverityEditorView _editorView;
        private CscSplitterControl _splitter;
        private SeverityTableView _tableView;

        public SeverityPageView()
        {
            InitializeComponent();
            // Subscribed only after InitializeComponent, because _editorView does not exist until
            // that method creates it.
            _editorView.VisibleChanged += _editorView_VisibleChanged;
            ViewModelBinding += IndicatorStatesPageView_ViewModelBinding;
            ViewModelUnbinding += IndicatorStatesPageView_ViewModelUnbinding;
        }

        private void _editorView_VisibleChanged(object sender, EventArgs e)
        {
            _splitter.Visible = _editorView.Visible;
        }

        void IndicatorStatesPageView_ViewModelBinding(object sender, EventArgs e)
        {
            // A view model of any other type makes this cast throw InvalidCastException; a null
            // ViewModel passes the cast and then fails on the next line.
            var viewmodel = (SeverityPageViewModel) ViewModel;

            _tableView.ViewModel = viewmodel.TableViewModel;
            _editorView.ViewModel = viewmodel.EditorViewModel;
        }

        void IndicatorStatesPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // The children are detached before the page's own bindings are cleared, so neither
            // keeps a reference to the old page view model's sub-models.
            _tableView.ViewModel = null;
            _editorView.ViewModel = null;
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeverityPageView));
            _splitter = new CscSplitterControl();
            _tableView = new SeverityTableView();
            _editorView = new SeverityEditorView();
            SuspendLayout();
            // 
            // _splitter
            // 
            resources.ApplyResources(_splitter, "_splitter");
            _splitter.Name = "_splitter";
            _splitter.TabStop = false;
            // 
            // _tableView
            // 
            resources.ApplyResources(_tableView, "_tableView");
            _tableView.Name = "_tableView";
            // 
            // _editorView
            // 
            resources.ApplyResources(_editorView, "_editorView");
            _editorView.Name = "_editorView";
            // 
            // SeverityPageView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_tableView);
            Controls.Add(_splitter);
            Controls.Add(_editorView);
            Name = "IndicatorStatesPageView";
            ResumeLayout(false);
        }
    }
}
