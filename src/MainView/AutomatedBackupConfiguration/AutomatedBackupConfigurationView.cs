/*
 * Hosts the automated backup dialog on the multi-page dialog base at 1024 by 768, with a 664 by 60
 * left command panel.
 */
using System.Drawing;

using CentralServer;
using Garvanex.Controls.NavBar;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;

namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
	public class AutomatedBackupConfigurationView : MultiPageDialogView
	{
		private System.ComponentModel.IContainer components;

		public AutomatedBackupConfigurationView()
		{
			InitializeComponent();

			// The captions reuse upgrade-settings resource strings and are set after
			// InitializeComponent, so they override the designer values.
			_okButton.Text = Resources.UpgradeSettingsView_OkButtonText;
			_cancelButton.Text = Resources.UpgradeSettingsView_CancelButtonText;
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
			SuspendLayout();
			// 
			// LeftCommandPanel
			// 
			LeftCommandPanel.Size = new Size(664, 60);
			// 
			// AutomatedBackupConfigurationView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Name = "AutomatedBackupConfigurationView";
			Size = new Size(1024, 768);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
