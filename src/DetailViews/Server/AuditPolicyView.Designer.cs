namespace Garvanex.Shell.Views.DetailViews.Server
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using CentralServer;
    using CentralServer.Audit;

    using Garvanex.Controls;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Csc.Data.AuditRecords;
    using Garvanex.Shell.Properties;
    using Garvanex.Shell.Views.DetailViews.Shared.Audit;

    public class AuditPolicyView : CscXtraView
    {
        #region Private Variables

        private ErrorProvider _ep;
        private IContainer components;

        #endregion

        #region Constructors

        public AuditPolicyView()
        {
            InitializeComponent();

            ViewModelType = typeof(AuditPolicyViewModel);
            ViewModelBinding += FilterEventsPageView_ViewModelBinding;
            ViewModelUnbinding += FilterEventsPageView_ViewModelUnbinding;

            _auditFilter.Header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.CloseOnly;
        }

        #endregion

        #region Overrides

        private void FilterEventsPageView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (AuditPolicyViewModel)ViewModel;

            _auditFilter.ViewModel = ViewModel;

            viewModel.FieldNames["MaxDays"] = _days.Caption;
            viewModel.FieldNames["MaxRecords"] = _records.Caption;

            ControlBindings.AddBinding(
                _days.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.MaxDays,
                DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(
                _records.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.MaxRecords,
                DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            ControlBindings.AddBinding(
                _auditFilter.Header.ErrorHolder,
                x => x.EditValue,
                viewModel,
                x => x.SelectedEvents,
                DataSourceUpdateMode.OnPropertyChanged);
        }

        private void FilterEventsPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _auditFilter.ViewModel = null;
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

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditPolicyView));
            this.cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._days = new Garvanex.Controls.UserControls.CscTextBox();
            this._records = new Garvanex.Controls.UserControls.CscTextBox();
            this.cscBorder1 = new Garvanex.Controls.UserControls.CscBorder();
            this._auditFilter = new Garvanex.Shell.Views.DetailViews.Shared.Audit.AuditEventsFilterView();
            this.cscTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._days.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._records.TextEditProperties)).BeginInit();
            this.cscBorder1.Panel.SuspendLayout();
            this.cscBorder1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cscTableLayoutPanel1
            // 
            resources.ApplyResources(this.cscTableLayoutPanel1, "cscTableLayoutPanel1");
            this.cscTableLayoutPanel1.Controls.Add(this._days, 0, 1);
            this.cscTableLayoutPanel1.Controls.Add(this._records, 0, 0);
            this.cscTableLayoutPanel1.Name = "cscTableLayoutPanel1";
            // 
            // _days
            // 
            resources.ApplyResources(this._days, "_days");
            this._days.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._days.Name = "_days";
            // 
            // _records
            // 
            resources.ApplyResources(this._records, "_records");
            this._records.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._records.Name = "_records";
            // 
            // cscBorder1
            // 
            this.cscBorder1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cscBorder1.Appearance.BackColor")));
            this.cscBorder1.Appearance.Options.UseBackColor = true;
            this.cscBorder1.Borders = Garvanex.Controls.UserControls.Borders.Top;
            resources.ApplyResources(this.cscBorder1, "cscBorder1");
            this.cscBorder1.Name = "cscBorder1";
            // 
            // cscBorder1.Panel
            // 
            this.cscBorder1.Panel.BackColor = System.Drawing.Color.Transparent;
            this.cscBorder1.Panel.Controls.Add(this._auditFilter);
            resources.ApplyResources(this.cscBorder1.Panel, "cscBorder1.Panel");
            this.cscBorder1.Panel.Name = "Panel";
            // 
            // _auditFilter
            // 
            resources.ApplyResources(this._auditFilter, "_auditFilter");
            this._auditFilter.Name = "_auditFilter";
            // 
            // AuditPolicyView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cscBorder1);
            this.Controls.Add(this.cscTableLayoutPanel1);
            this.Name = "AuditPolicyView";
            this.cscTableLayoutPanel1.ResumeLayout(false);
            this.cscTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._days.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._records.TextEditProperties)).EndInit();
            this.cscBorder1.Panel.ResumeLayout(false);
            this.cscBorder1.Panel.PerformLayout();
            this.cscBorder1.ResumeLayout(false);
            this.cscBorder1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private CscTableLayoutPanel cscTableLayoutPanel1;
        private CscTextBox _days;
        private CscTextBox _records;
        private CscBorder cscBorder1;
        private AuditEventsFilterView _auditFilter;
    }
}
