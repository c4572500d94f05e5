/*
 * A WinForms detail view that lays out a title box, an enabled check box, a days box and a
 * time-span editor in a four-row table. When a view model is attached, each control is bound to
 * the matching TimeSeriesDatabaseDetailViewModel property. After the bindings are made, an error
 * manager is registered so validation errors appear on the bound controls. Each field's caption is
 * then copied into the view model's FieldNames map, keyed by property name.
 */
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Resources;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.ViewModels.Concrete.TimeSeriesDatabase;
using Csc.Views;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    public class TimeSeriesDatabaseDetailView : DetailView
    {
        private System.ComponentModel.IContainer components;
        private CscTableLayoutPanel _table;
        private CscCheckBox _isEnabled;
        private CscTextBox _title;
        private CscTextBox _maxDaysToKeep;
        private CscWrapper _writableIntervalWrapper;
        private CscTimeSpanEdit _writableInterval;

        public TimeSeriesDatabaseDetailView()
        {
            this.InitializeComponent();
            // Bindings are made when ViewModelBinding fires rather than here, so they use whatever
            // ViewModel is set at that time.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            // A direct cast, so attaching any other view model type throws InvalidCastException.
            var vm = (TimeSeriesDatabaseDetailViewModel) ViewModel;
            // OnPropertyChanged pushes each edit to the view model as soon as the control's
            // EditValue changes, not only when focus leaves the control.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, vm, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_maxDaysToKeep.TextEdit, x => x.EditValue, vm, x => x.MaxDaysToKeep, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_isEnabled.CheckEdit, x => x.EditValue, vm, x => x.IsEnabled, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_writableInterval, x => x.EditValue, vm, x => x.WritableInterval, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            // Activates error provider. It depends on bindings
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});

            vm.FieldNames[nameof(TimeSeriesDatabaseDetailViewModel.Title)] = _title.Caption;
            vm.FieldNames[nameof(TimeSeriesDatabaseDetailViewModel.MaxDaysToKeep)] = _maxDaysToKeep.Caption;
            vm.FieldNames[nameof(TimeSeriesDatabaseDetailViewModel.IsEnabled)] = _isEnabled.Caption;
            // This caption is read from the wrapper that hosts the time-span editor, not from the
            // editor itself.
            vm.FieldNames[nameof(TimeSeriesDatabaseDetailViewModel.WritableInterval)] = _writableIntervalWrapper.Caption;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, not on the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and the editors' ISupportInitialize begun before any property is
        /// set, then resumed and ended at the close. Texts and sizes come from the resource file
        /// through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeSeriesDatabaseDetailView));
            this._writableIntervalWrapper = new CscWrapper();
            this._writableInterval = new CscTimeSpanEdit();
            this._table = new CscTableLayoutPanel();
            this._title = new CscTextBox();
            this._isEnabled = new CscCheckBox();
            this._maxDaysToKeep = new CscTextBox();
            this._writableIntervalWrapper.Panel.SuspendLayout();
            this._writableIntervalWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._writableInterval.Properties)).BeginInit();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxDaysToKeep.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            //
            // _writableIntervalWrapper
            //
            resources.ApplyResources(this._writableIntervalWrapper, "_writableIntervalWrapper");
            this._writableIntervalWrapper.Name = "_writableIntervalWrapper";
            //
            // _writableIntervalWrapper.Panel
            //
            resources.ApplyResources(this._writableIntervalWrapper.Panel, "_writableIntervalWrapper.Panel");
            this._writableIntervalWrapper.Panel.Controls.Add(this._writableInterval);
            this._writableIntervalWrapper.Panel.Name = "Panel";
            this._writableIntervalWrapper.PanelDockStyle = null;
            //
            // _writableInterval
            //
            this._writableInterval.CscControlProperties.ControlStyle = ControlStyleKind.DetailView;
            this._writableInterval.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DetailViewEdit;
            resources.ApplyResources(this._writableInterval, "_writableInterval");
            this._writableInterval.Name = "_writableInterval";
            this._writableInterval.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this._writableInterval.Properties.Mask.EditMask = resources.GetString("_writableInterval.Properties.Mask.EditMask");
            this._writableInterval.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("_writableInterval.Properties.Mask.UseMaskAsDisplayFormat")));
            this._writableInterval.Properties.ValidateImmediately = true;
            //
            // _table
            //
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._writableIntervalWrapper, 0, 3);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Controls.Add(this._isEnabled, 0, 1);
            this._table.Controls.Add(this._maxDaysToKeep, 0, 2);
            this._table.LineColor = Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            //
            // _title
            //
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new Size(380, 0);
            this._title.Name = "_title";
            //
            // _isEnabled
            //
            this._isEnabled.Appearance.BackColor = ((Color)(resources.GetObject("_isEnabled.Appearance.BackColor")));
            this._isEnabled.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._isEnabled, "_isEnabled");
            this._isEnabled.Checked = false;
            this._isEnabled.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_isEnabled.CheckEditProperties.AutoHeight")));
            this._isEnabled.CheckEditProperties.AutoWidth = true;
            this._isEnabled.CheckEditProperties.Caption = resources.GetString("_isEnabled.CheckEditProperties.Caption");
            this._isEnabled.CheckEditProperties.FullFocusRect = true;
            this._isEnabled.CheckStyle = ((CheckStyles)(-2));
            this._isEnabled.IsDescriptionVisible = true;
            this._isEnabled.Name = "_isEnabled";
            //
            // _maxDaysToKeep
            //
            resources.ApplyResources(this._maxDaysToKeep, "_maxDaysToKeep");
            this._maxDaysToKeep.EditMaximumSize = new Size(380, 0);
            this._maxDaysToKeep.Name = "_maxDaysToKeep";
            //
            // TimeSeriesDatabaseDetailView
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "TimeSeriesDatabaseDetailView";
            this._writableIntervalWrapper.Panel.ResumeLayout(false);
            this._writableIntervalWrapper.ResumeLayout(false);
            this._writableIntervalWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._writableInterval.Properties)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxDaysToKeep.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
