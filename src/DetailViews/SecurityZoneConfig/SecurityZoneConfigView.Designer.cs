using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.SecurityZoneConfig
{
	partial class SecurityZoneConfigView
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// GlobalEventView
			// 
			this.Name = "GlobalEventView";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
