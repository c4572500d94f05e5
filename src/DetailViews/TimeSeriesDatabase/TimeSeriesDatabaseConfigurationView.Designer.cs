using System.ComponentModel;
using Garvanex;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    partial class TimeSeriesDatabaseConfigurationView
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeSeriesDatabaseConfigurationView));
            this._dbSchema = new Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.DbSchemaView();
            this.SuspendLayout();
            // 
            // _dbSchema
            // 
            resources.ApplyResources(this._dbSchema, "_dbSchema");
            this._dbSchema.Name = "_dbSchema";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._dbSchema);
            this.Name = "TimeSeriesDatabaseConfigurationView";
            this.ResumeLayout(false);

        }

        private DbSchemaView _dbSchema;
    }
}
