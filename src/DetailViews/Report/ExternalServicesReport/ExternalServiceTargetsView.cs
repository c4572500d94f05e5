/*
 * Shows the report's external service targets as a checkable tree above a footer with two buttons.
 * When a view model is bound, the tree is given the parent report's ExternalServicesTargets
 * collection, and on unbinding the tree's model is cleared, so the tree only shows data while this
 * page is bound. Search is passed straight to the tree.
 */
using System;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Tools.Formatters;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport
{
    public partial class ExternalServiceTargetsView : CscXtraView, ISearchable
    {
        public ExternalServiceTargetsView()
        {
            InitializeComponent();
            ViewModelBinding += FilterEventsPageView_ViewModelBinding;
            ViewModelUnbinding += FilterEventsPageView_ViewModelUnbinding;
        }
        
        private void FilterEventsPageView_ViewModelBinding(object sender, EventArgs e)
        {
            // The casts assume the bound model is a GarvanexPageViewModel whose parent is a
            // ReportViewModel; any other model throws InvalidCastException here.
            var rVm = (ReportViewModel)((GarvanexPageViewModel)ViewModel).ParentViewModel;
            _tree.ViewModel = rVm.ExternalServicesTargets;
        }

        private void FilterEventsPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Drops the tree's link to the report's collection while this page has no model.
            _tree.ViewModel = null;
        }

        private void _clear_Click(object sender, EventArgs e)
        {
        }

        private void _selectAll_Click(object sender, EventArgs e)
        {
        }

        public void Search(string criteria)
        {
            _tree.Search(criteria);
        }
    }
}
