/*
 * Builds a report detail view that registers three pages (details, external service targets and
 * external services filter) over one shared ReportViewModel. Each page's view model generator
 * wraps that same instance with a category name, so the pages are different views onto one model.
 * Each view generator places the generated view model into its page control, and two of the pages
 * also sit inside a captioned ViewWrapper.
 */
using System.Drawing;
using System.Windows.Forms;

using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.ViewModels;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport
{
    public class ReportView : CsObjectView
    {
        private System.ComponentModel.IContainer components;

        public ReportView()            
        {
            InitializeComponent();
            // One instance is created before any page is registered and captured by all three
            // ViewModelGenerator lambdas, so every page built later wraps this same object rather
            // than a fresh one.
            var rvm = new ReportViewModel();
            // The wrapper receives the shared model plus the category name "Details", which is the
            // only thing that distinguishes this page's view model from the other two.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.ReportView_Text,
                Image = ImageHelper.GetImage16(ImageType.Report),
                ViewGenerator = vm => new ReportDetailPageView()
                {
                    Margin = new Padding(0),
                    ViewModel = vm,                       
                },
                ViewModelGenerator = () => new GarvanexPageViewModelCategoryWrapper(rvm, "Details"),
            });
            // Unlike the Details page, this view is nested in a ViewWrapper whose caption reuses
            // the resource text also shown as the page label.
            ViewInfos.Add(PageViewType.ExternalServicesTargets, new ViewInfo
            {
                Text = Resources.ExternalServiceTargetsView_Text,
                Image = ImageHelper.GetImage16(ImageType.ExternalServiceTargets),
                ViewGenerator = vm => new ViewWrapper()
                {
                    View = new ExternalServiceTargetsView()
                    {
                        ViewModel = vm,
                    },
                    Caption = Resources.ExternalServiceTargetsView_Text
                },
                ViewModelGenerator = () => new GarvanexPageViewModelCategoryWrapper(rvm, "ExternalServiceTargets")
            });
            ViewInfos.Add(PageViewType.ExternalServicesFilter, new ViewInfo
            {
                Text = Resources.ExternalServiceFilterView_Text,
                Image = ImageHelper.GetImage16(ImageType.ExternalServiceFilter),
                ViewGenerator = vm => new ViewWrapper()
                {
                    View = new ExternalServicesFilterPageView()
                    {
                        ViewModel = vm,
                    },
                    Caption = Resources.ExternalServiceFilterView_Text
                },
                ViewModelGenerator = () => new GarvanexPageViewModelCategoryWrapper(rvm, "ExternalServicesFilter")
            });

            // The view's own model is the same rvm captured by the generators above.
            ViewModel = rvm;
        }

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
            // Runs whether or not disposing is true, so the base control's cleanup always happens.
            base.Dispose(disposing);
        }       

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GlobalEventView
            // 
            this.Name = "GlobalEventView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
