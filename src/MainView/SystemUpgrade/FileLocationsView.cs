/*
 * Windows Forms view for a multi-page dialog, built on the shared dialog base. The constructor
 * runs the layout setup first and then replaces the OK and Cancel captions with resource strings.
 * Dispose releases the component container before the base cleanup.
 */
#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Shell.Properties;

#endregion

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    public class FileLocationsView : MultiPageDialogView
    {
        #region Constructors

        public FileLocationsView()
        {
            InitializeComponent();

            this._okButton.Text = Resources.UpgradeSettingsView_OkButtonText;
            this._cancelButton.Text = Resources.UpgradeSettingsView_CancelButtonText;
        }

        #endregion

        #region Methods

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();

            LeftCommandPanel.Size = new System.Drawing.Size(720, 60);

            //
            // FileLocationsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FileLocationsView";
            this.Size = new System.Drawing.Size(1080, 600);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code

        #endregion Methods
    }
}
