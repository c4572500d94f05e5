/*
 * Dialog shell around the settings pages. The constructor sets the OK and Cancel captions and
 * subscribes to the binding events. Each time a view model is bound, a ValidationErrorUiInformer
 * reading that model is registered, and unbinding clears the control bindings again.
 */
using Garvanex.Controls.Helpers;
using System;

namespace Garvanex.Shell.Views.MainView.Settings
{
    public partial class SettingsView : MultiPageDialogView
    {
        #region Construction
        public SettingsView()
        {
            InitializeComponent();

            //buttons
            _okButton.Text = Properties.Resources.SettingsView_OkButtonText;
            _cancelButton.Text = Properties.Resources.SettingsView_CancelButtonText; ;
            
            ViewModelBinding += SettingsView_ViewModelBinding;
            ViewModelUnbinding += SettingsView_ViewModelUnbinding;
        }
        #endregion

        #region EventHandlers

        private void SettingsView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        private void SettingsView_ViewModelBinding(object sender, EventArgs e)
        {            
            ControlBindings.Register(new ValidationErrorUiInformer(this)
            {
                DataSource = ViewModel
            });            
        }
        #endregion
    }
}
