/*
 * Hosts the counters report editor as a view with two pages, a details page and a counter filter
 * page. Both pages share one ReportViewModel created in the constructor. Each page gets a wrapper
 * that exposes that model under its own page name as category, and the view itself is bound to the
 * same instance.
 */
#region

using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Csc.Resources;
using Garvanex.Controls.UserControls;
using CentralServer;
using Garvanex.Shell.Helpers;
using System.ComponentModel;
using Csc.Views;
using Csc.Data;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Report.CountersReport
{
    public class ReportView : CsObjectView
    {
        private IContainer components;

        public ReportView()
        {
            InitializeComponent();
            // Created once and captured by both view-model generators below, so edits made on
            // either page go to the same model and are saved together.
            var reportViewModel = new ReportViewModel();
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Properties.Resources.ReportView_Text,
                Image = ImageHelper.GetImage16( ImageType.RadarChart ),
                ViewGenerator = vm => new ReportDetailPageView { Margin = new System.Windows.Forms.Padding(0), ViewModel = vm },
                ViewModelGenerator = () => new GarvanexPageViewModelCategoryWrapper(reportViewModel, PageViewType.Details.ToString()),
            });
            ViewInfos.Add(PageViewType.CounterFilter, new ViewInfo
            {
                Text = Properties.Resources.CountersFilterView_FilterCounters_Text,
                Image = Helpers.ImageHelper.GetImage16(ImageType.Filter),
                ViewGenerator = vm => new ViewWrapper { View = new CountersFilterView { ViewModel = vm }, Caption = Properties.Resources.CountersFilterView_FilterCounters_Text },
                ViewModelGenerator = () => new GarvanexPageViewModelCategoryWrapper(reportViewModel, PageViewType.CounterFilter.ToString())
            });
            ViewModel = reportViewModel;
        }

        protected override void Dispose( bool disposing )
        {
            // The component container is released only on explicit disposal and only if one
            // exists; the base class is always given its turn afterwards.
            if ( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "GlobalEventView";
            ResumeLayout( false );
            PerformLayout();
        }
    }
}
