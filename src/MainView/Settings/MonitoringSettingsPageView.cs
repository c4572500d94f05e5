/*
 * Binds the monitoring settings page to its view model. The refresh-interval editor and the
 * warnings check box are bound two-way with immediate updates, and the reset link runs
 * ResetMonitoringWarningsCommand. An error manager is registered with the model as its data
 * source.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Resources;

namespace Garvanex.Shell.Views.MainView.Settings
{
    public partial class MonitoringSettingsPageView : CscXtraView
    {
        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        public MonitoringSettingsPageView()
        {
            InitializeComponent();

            ViewModelType = typeof(MonitoringSettingsPageViewModel);
        }

        #endregion Construction

        #region Methods

        protected override void BindViewModel()
        {
            MonitoringSettingsPageViewModel model = (MonitoringSettingsPageViewModel)ViewModel;

            // Binds to the inner TextEdit of the CscTextBox wrapper; its EditValue feeds the int
            // AutoRefreshInterval, whose validation rule is set up in the model.
            ControlBindings.AddBinding(_autoRefreshInterval.TextEdit, x => x.EditValue, model, x => x.AutoRefreshInterval, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_showMonitoringWarnings, x => x.EditValue, model, x => x.ShowMonitoringWarnings, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            
            ControlBindings.AddCommandBinding(_resetMonitoringWarnigns, model.ResetMonitoringWarningsCommand);
            
            // The key must match the property name used in the model's validation rule; it maps
            // that name to the editor's visible caption.
            model.FieldNames["AutoRefreshInterval"] = _autoRefreshInterval.Caption;

            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = model
            });
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }

        #endregion Methods
    }
}
