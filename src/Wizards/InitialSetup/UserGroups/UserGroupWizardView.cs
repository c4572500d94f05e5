
/*
 * Wizard dialog view for user groups, built on the multi-page dialog. It names its dialog view
 * model type and sets its own OK and Cancel texts.
 */
namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public class UserGroupWizardView : MultiPageDialogView
    {
        private System.ComponentModel.IContainer components;

        public UserGroupWizardView()
        {
            InitializeComponent();
            ViewModelType = typeof(UserGroupWizardDialogViewModel);
            // These lines run after InitializeComponent, so these texts replace any button text
            // applied from resources.
            _okButton.Text = Properties.Resources.UserGroupWizardView_OkButtonText;
            _cancelButton.Text = Properties.Resources.UserGroupWizardView_CancelButtonText;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGroupWizardView));
            this.SuspendLayout();
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserGroupWizardView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
