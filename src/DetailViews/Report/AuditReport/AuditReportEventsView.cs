/*
 * WinForms page that hosts the audit event filter control for an audit report. When its view model
 * is bound, it gives the filter control the view model's EventFilterViewModel and registers an
 * error manager that reads validation errors from the same view model.
 */
using System;
using System.ComponentModel;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Views.DetailViews.Shared.Audit;

namespace Garvanex.Shell.Views.DetailViews.Report.AuditReport
{
    public class AuditReportEventsView : CscXtraView
    {
        private IContainer components;

        private AuditEventsFilterView _auditFilter;

        public AuditReportEventsView()
        {
            InitializeComponent();
            ViewModelBinding += this.AuditReportEventsView_ViewModelBinding;
        }

        private void AuditReportEventsView_ViewModelBinding(object sender, EventArgs e)
        {
            // The bound view model must be an AuditReportEventsViewModel, or the cast throws.
            var vm = (AuditReportEventsViewModel)ViewModel;
            _auditFilter.ViewModel = vm.EventFilterViewModel;
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditReportEventsView));
            _auditFilter = new AuditEventsFilterView();
            SuspendLayout();
            // 
            // _auditFilter
            // 
            resources.ApplyResources(this._auditFilter, "_auditFilter");
            this._auditFilter.Name = "_auditFilter";
            // 
            // AuditReportEventsView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(this._auditFilter);
            Name = "AuditReportEventsView";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
