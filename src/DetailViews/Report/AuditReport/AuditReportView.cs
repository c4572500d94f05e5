/*
 * Container view for a report config resource, with a Details page and an Audit Events page. Each
 * ViewInfo pairs a caption and icon with two factories: one creates the page view model and the
 * other wraps a view bound to a given view model. The control's own view model is an
 * AuditReportViewModel, which registers the same two PageViewType keys; both page view models cast
 * their parent to that type.
 */
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Report.AuditReport
{
    public class AuditReportView : CsObjectView
    {
        private IContainer components;

        public AuditReportView()
        {
            InitializeComponent();

            // The Details page pairs AuditReportDetailView with a new AuditReportDetailViewModel.
            ViewInfos.Add(PageViewType.Details,
                          new ViewInfo
                          {
                              Text = Resources.Caption_Details,
                              Image = ImageHelper.GetImage16(ImageType.ReportPlan),
                              ViewGenerator = vm => new ViewWrapper
                              {
                                  View = new AuditReportDetailView { ViewModel = vm },
                                  Caption = Resources.Caption_Details
                              },
                              ViewModelGenerator = () => new AuditReportDetailViewModel()
                          });

            // The Audit Events page pairs AuditReportEventsView with a new
            // AuditReportEventsViewModel, which edits the event types in the parent's
            // ReportConfiguration.
            ViewInfos.Add(PageViewType.AuditEventFilter,
                          new ViewInfo
                          {
                              Text = Resources.Caption_AuditEvents,
                              Image = ImageHelper.GetImage16(ImageType.Graph),
                              ViewGenerator = vm => new ViewWrapper
                              {
                                  View = new AuditReportEventsView { ViewModel = vm },
                                  Caption = Resources.Caption_AuditEvents
                              },
                              ViewModelGenerator = () => new AuditReportEventsViewModel()
                          });

            ViewModel = new AuditReportViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // AuditReportView
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Name = "AuditReportView";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
