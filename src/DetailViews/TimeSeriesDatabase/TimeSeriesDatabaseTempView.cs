/*
 * A detail view with two multi-line boxes that show the raw configuration JSON and the client
 * configuration JSON of a time-series database. Both boxes are bound to
 * TimeSeriesDatabaseTempViewModel once a view model is attached. The client box is read-only, so
 * only the configuration JSON can be edited here.
 */
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Resources;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.ViewModels.Concrete.TimeSeriesDatabase;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    public class TimeSeriesDatabaseTempView : DetailView
    {
        private System.ComponentModel.IContainer components;
        private CscTableLayoutPanel _table;
        private CscMemoBox _configJson;
        private CscMemoBox _clientConfigJson;

        public TimeSeriesDatabaseTempView()
        {
            this.InitializeComponent();
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            var vm = (TimeSeriesDatabaseTempViewModel) ViewModel;
            ControlBindings.AddBinding(_configJson.Edit, x => x.EditValue, vm, x => x.ConfigJson, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            // In the view model, ClientConfigJson has a private setter, and the box is read-only,
            // so this binding only displays the value.
            ControlBindings.AddBinding(_clientConfigJson.Edit, x => x.EditValue, vm, x => x.ClientConfigJson, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            // Activates error provider. It depends on bindings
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

        /// <summary>
        /// No components container is created here, so components stays null and Dispose skips its
        /// branch.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeSeriesDatabaseTempView));
            this._table = new CscTableLayoutPanel();
            this._clientConfigJson = new CscMemoBox();
            this._configJson = new CscMemoBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._clientConfigJson.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._configJson.MemoEditProperties)).BeginInit();
            this.SuspendLayout();
            //
            // _table
            //
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._clientConfigJson, 0, 1);
            this._table.Controls.Add(this._configJson, 0, 0);
            this._table.LineColor = Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            //
            // _clientConfigJson
            //
            resources.ApplyResources(this._clientConfigJson, "_clientConfigJson");
            this._clientConfigJson.EditMaximumSize = new Size(0, 0);
            this._clientConfigJson.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._clientConfigJson.MemoEditProperties.ReadOnly = true;
            this._clientConfigJson.Name = "_clientConfigJson";
            //
            // _configJson
            //
            resources.ApplyResources(this._configJson, "_configJson");
            this._configJson.EditMaximumSize = new Size(0, 0);
            this._configJson.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._configJson.Name = "_configJson";
            //
            // TimeSeriesDatabaseTempView
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "TimeSeriesDatabaseTempView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._clientConfigJson.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._configJson.MemoEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
