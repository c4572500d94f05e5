/*
 * Shows a one-column table holding one captioned text box and binds it to the Title of a
 * DefaultDetailPageViewModel<T>. Once a view model is attached, the binding handler links the text
 * box to Title, gives the field the box's caption as its name, and registers an error manager on
 * the view model so its validation errors show on screen.
 */
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Annotations;

namespace Garvanex.Shell.Views.DetailViews.Shared.DefaultDetail
{
    [UsedImplicitly]
    public class DefaultDetailView<T> : Csc.Views.DetailView where T : CentralServer.IResource
    {
        private System.ComponentModel.IContainer components;
        private CscTableLayoutPanel _table;
        private CscTextBox _title;

        public DefaultDetailView()
        {
            InitializeComponent();
            ViewModelBinding += DefaultDetailView_ViewModelBinding;
        }

        private void DefaultDetailView_ViewModelBinding(object sender, System.EventArgs e)
        {
            // This cast fails unless the attached view model is a DefaultDetailPageViewModel with
            // the same T as this view.
            var viewModel = (DefaultDetailPageViewModel<T>)ViewModel;
            
            ControlBindings.AddBinding(_title.TextEdit, c => c.Text, viewModel, x => x.Title);
            viewModel.FieldNames["Title"] = _title.Caption;
            
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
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
            this._title = new CscTextBox();
            this._table = new CscTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this._table.SuspendLayout();
            this.SuspendLayout();
            // 
            // _title
            // 
            this._title.AutoSize = true;
            this._title.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._title.Caption = "Title";
            this._title.Description = "Title as seen by others";
            this._title.Dock = System.Windows.Forms.DockStyle.Top;
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Location = new System.Drawing.Point(10, 10);
            this._title.Margin = new System.Windows.Forms.Padding(5);
            this._title.MinimumSize = new System.Drawing.Size(400, 0);
            this._title.Name = "_title";
            this._title.Size = new System.Drawing.Size(413, 75);
            this._title.TabIndex = 0;
            // 
            // _table
            // 
            this._table.AutoScroll = true;
            this._table.AutoSize = true;
            this._table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Dock = System.Windows.Forms.DockStyle.Top;
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Margin = new System.Windows.Forms.Padding(0);
            this._table.Name = "_table";
            this._table.Padding = new System.Windows.Forms.Padding(5);
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.Size = new System.Drawing.Size(433, 95);
            this._table.TabIndex = 3;
            // 
            // DefaultDetailView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._table);
            this.Name = "DefaultDetailView";
            this.Size = new System.Drawing.Size(433, 240);
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
