using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
	partial class UserAdminPermissionsPageView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ListView _listView;
		private CscSplitterControl garvanexSplitterControl1;
		private CscViewHeaderControl _header;
		private AdministrationProfilePageView _administrationProfile;

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserAdminPermissionsPageView));
			this.garvanexSplitterControl1 = new CscSplitterControl();
			this._header = new CscViewHeaderControl();
			this._administrationProfile = new AdministrationProfilePageView();
			this._listView = new ListView();
			this.SuspendLayout();
			// 
			// garvanexSplitterControl1
			// 
			resources.ApplyResources(this.garvanexSplitterControl1, "garvanexSplitterControl1");
			this.garvanexSplitterControl1.Name = "garvanexSplitterControl1";
			this.garvanexSplitterControl1.TabStop = false;
			// 
			// _header
			// 
			resources.ApplyResources(this._header, "_header");
			resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
			this._header.ControlPanel.Name = "Panel";
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// _administrationProfile
			// 
			resources.ApplyResources(this._administrationProfile, "_administrationProfile");
			this._administrationProfile.IsHeaderVisible = false;
			this._administrationProfile.IsInheritedFromVisible = false;
			this._administrationProfile.Name = "_administrationProfile";
			// 
			// _listView
			// 
			this._listView.Caption = "Users";
			resources.ApplyResources(this._listView, "_listView");
			this._listView.Name = "_listView";
			// 
			// UserAdminPermissionsPageView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._administrationProfile);
			this.Controls.Add(this.garvanexSplitterControl1);
			this.Controls.Add(this._listView);
			this.Controls.Add(this._header);
			this.Name = "UserAdminPermissionsPageView";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
