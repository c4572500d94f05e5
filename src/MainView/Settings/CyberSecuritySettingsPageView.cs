/*
 * Binds the cyber-security settings page to its view model. The constructor builds the designer
 * controls and records CyberSecuritySettingsPageViewModel as the expected model type.
 * BindViewModel ties the single check box to ShowCyberSecurityWarnings and registers an error
 * manager fed by the model, and UnbindViewModel clears the control bindings.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Resources;

namespace Garvanex.Shell.Views.MainView.Settings
{
    public partial class CyberSecuritySettingsPageView : CscXtraView
    {
        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        public CyberSecuritySettingsPageView()
        {
            InitializeComponent();

            ViewModelType = typeof(CyberSecuritySettingsPageViewModel);
        }

        #endregion Construction

        #region Methods

        protected override void BindViewModel()
        {
            CyberSecuritySettingsPageViewModel model = (CyberSecuritySettingsPageViewModel)ViewModel;
                        
            // OnPropertyChanged pushes each tick of the check box into the model as soon as it
            // changes, instead of waiting for the control to validate.
            ControlBindings.AddBinding(_showSyberSecurityWarnings, x => x.EditValue, model, x => x.ShowCyberSecurityWarnings, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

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
