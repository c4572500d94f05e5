namespace Garvanex.Shell.Views.DetailViews.Server
{
	public partial class AccessControlConfigurationView
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessControlConfigurationView));
			this._severities = new Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration.SeverityPageView();
			this.SuspendLayout();
			// 
			// _severities
			// 
			resources.ApplyResources(this._severities, "_severities");
			this._severities.Name = "_severities";
			// 
			// AccessControlConfigurationView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._severities);
			this.Name = "AccessControlConfigurationView";
			this.ResumeLayout(false);
		}

		#endregion

		private System.ComponentModel.IContainer components;
		private Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration.SeverityPageView _severities;
	}
}
