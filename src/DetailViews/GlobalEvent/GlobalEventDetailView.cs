/*
 * Shows a single text box for a global event's title and binds it to the attached view model's
 * Title, along with per-property error display. InitializeComponent builds the layout in the
 * constructor. The binding waits for the ViewModelBinding event rather than running there, because
 * it needs the view model.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
    public class GlobalEventDetailView : DetailView
    {
        private IContainer components;
        private CscTableLayoutPanel _table;
        private CscTextBox _titleDetailedTextbox;

        public GlobalEventDetailView()
        {
            InitializeComponent();
            ViewModelBinding += GlobalEventDetailView_ViewModelBinding;
        }

        /// <summary>
        /// The cast throws if the attached view model is not a GlobalEventDetailViewModel.
        /// OnPropertyChanged writes each edit into Title as it is made, not when focus leaves the
        /// box.
        /// </summary>
        private void GlobalEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (GlobalEventDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_titleDetailedTextbox.Edit, x => x.EditValue, vm, x => x.Title, null, null,
                                       DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GlobalEventDetailView));
            _table = new CscTableLayoutPanel();
            _titleDetailedTextbox = new CscTextBox();
            _table.SuspendLayout();
            ((ISupportInitialize)(_titleDetailedTextbox.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_titleDetailedTextbox, 0, 0);
            _table.LineColor = System.Drawing.Color.Empty;
            _table.LineWidth = 0F;
            _table.Name = "_table";
            resources.ApplyResources(_titleDetailedTextbox, "_titleDetailedTextbox");
            _titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            _titleDetailedTextbox.Name = "_titleDetailedTextbox";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(_table);
            this.Name = "GlobalEventDetailView";
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize)(_titleDetailedTextbox.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
