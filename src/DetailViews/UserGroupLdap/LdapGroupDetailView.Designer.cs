using System;
using System.ComponentModel;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    public class LdapGroupDetailView : DetailView
    {
        private System.ComponentModel.IContainer components;
        // ReSharper disable InconsistentNaming
        private CscTableLayoutPanel _table;
        private CscIconEditBox _title;
        // ReSharper restore InconsistentNaming

        public LdapGroupDetailView()
        {
            InitializeComponent();

            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var model = (LdapGroupDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_title.CscIconTextEditButton.IconTextEdit, x => x.Text, model, x => x.Title);
            ControlBindings.AddCommandBinding(_title.CscIconTextEditButton.SimpleButton, model.SelectLdapGroupCommand);
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LdapGroupDetailView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._title = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._title, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._title.IconTextEditProperties.Image = null;
            this._title.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            this._title.IconTextEditProperties.ReadOnly = true;
            this._title.IsButtonVisible = true;
            this._title.Name = "_title";
            // 
            // LdapGroupDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "LdapGroupDetailView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
