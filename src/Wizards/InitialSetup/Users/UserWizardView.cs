/*
 * Provides the dialog frame for the user wizard on top of MultiPageDialogView. After the designer
 * code runs, it sets the OK and cancel button texts from resources. The designer code itself only
 * applies resources to the inherited left command panel and to the view.
 */
using System.ComponentModel;
using Garvanex.Controls.NavBar;
using Csc.Data.Local;
using Csc.Infrastructure.Bindings;
using Csc.Views;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users {
    using System.Drawing;
    using Controls;

    public class UserWizardView : MultiPageDialogView {
        public UserWizardView() {
            InitializeComponent();

            // These buttons belong to the base view, and InitializeComponent does not set their
            // text.
            _okButton.Text = Resources.UserWizardView_OkButtonText;
            _cancelButton.Text = Resources.UserWizardView_CancelButtonText;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Components Designer Generated Code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserWizardView));
            this.SuspendLayout();
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            // 
            // UserWizardView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserWizardView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

#endregion
    }
}
