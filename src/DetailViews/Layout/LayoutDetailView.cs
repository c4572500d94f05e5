/*
 * Binds a single title text box, laid out in a table panel, to the Title of a
 * LayoutDetailViewModel once a view model is attached, and shows that view model's property errors
 * on the view.
 */
#region Imports/Refs

using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Views;


#endregion

namespace Garvanex.Shell.Views.DetailViews.Layout
{
    public class LayoutDetailView : DetailView
    {

        #region Declarations/Ctor
        private System.ComponentModel.IContainer components;
        private Controls.Layouts.CscTableLayoutPanel _table;
        private CscTextBox _title;

        public LayoutDetailView()
        {
            InitializeComponent();
            ViewModelBinding += OnViewModelBinding;
        }

        #endregion

        /// <summary>
        /// Runs on each ViewModelBinding, and the cast throws if ViewModel is not a
        /// LayoutDetailViewModel. The error manager reads its errors from the same view model that
        /// the title is bound to.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var vm = (LayoutDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, vm, x => x.Title);
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        #region Disposal

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutDetailView));
            this._table = new Controls.Layouts.CscTableLayoutPanel();
            this._title = new CscTextBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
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
            this._title.Name = "_title";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "LayoutDetailView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
