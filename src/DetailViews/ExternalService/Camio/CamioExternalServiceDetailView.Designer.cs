using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Layouts;
using Garvanex.Shell.Views.DetailViews.ExternalService.Camio;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
	partial class CamioExternalServiceDetailView
	{
		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		private IContainer components = null;
		private Garvanex.Controls.Controls.CscScrollableControl _container;
		private CscTableLayoutPanel _table;
		public Garvanex.Controls.UserControls.CscViewHeaderControl Header;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CamioExternalServiceDetailView));
			this.Header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
			this._container = new Garvanex.Controls.Controls.CscScrollableControl();
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._publicUrl = new Garvanex.Controls.UserControls.CscTextBox();
			this._clientSecret = new Garvanex.Controls.UserControls.CscTextBox();
			this._clientId = new Garvanex.Controls.UserControls.CscTextBox();
			this._token = new Garvanex.Controls.UserControls.CscTextBox();
			this._externalServiceGroup = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._serverAddress = new Garvanex.Controls.UserControls.CscTextBox();
			this._container.SuspendLayout();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._publicUrl.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clientSecret.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._clientId.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._token.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._externalServiceGroup.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._serverAddress.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// Header
			// 
			resources.ApplyResources(this.Header, "Header");
			// 
			// Header.Panel
			// 
			resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
			this.Header.ControlPanel.Name = "Panel";
			this.Header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Form;
			this.Header.IsFormHeader = true;
			this.Header.Name = "Header";
			// 
			// _container
			// 
			this._container.Control = this._table;
			this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
			this._container.Panel.Controls.Add(this._table);
			this._container.Panel.Controls.Add(this.Header);
			resources.ApplyResources(this._container, "_container");
			this._container.Name = "_container";
			this._container.TabStop = false;
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.BackColor = System.Drawing.Color.Transparent;
			this._table.Controls.Add(this._serverAddress, 0, 6);
			this._table.Controls.Add(this._publicUrl, 0, 5);
			this._table.Controls.Add(this._clientSecret, 0, 4);
			this._table.Controls.Add(this._clientId, 0, 3);
			this._table.Controls.Add(this._token, 0, 2);
			this._table.Controls.Add(this._externalServiceGroup, 0, 1);
			this._table.Controls.Add(this._title, 0, 0);
			this._table.Name = "_table";
			// 
			// _publicUrl
			// 
			resources.ApplyResources(this._publicUrl, "_publicUrl");
			this._publicUrl.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._publicUrl.Name = "_publicUrl";
			// 
			// _clientSecret
			// 
			resources.ApplyResources(this._clientSecret, "_clientSecret");
			this._clientSecret.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._clientSecret.Name = "_clientSecret";
			// 
			// _clientId
			// 
			resources.ApplyResources(this._clientId, "_clientId");
			this._clientId.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._clientId.Name = "_clientId";
			// 
			// _token
			// 
			resources.ApplyResources(this._token, "_token");
			this._token.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._token.Name = "_token";
			// 
			// _externalServiceGroup
			// 
			resources.ApplyResources(this._externalServiceGroup, "_externalServiceGroup");
			this._externalServiceGroup.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._externalServiceGroup.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._externalServiceGroup.IconTextEditProperties.Image = null;
			// 
			// this._externalServiceGroup.IconTextEditProperties
			// 
			this._externalServiceGroup.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._externalServiceGroup.IconTextEditProperties.ReadOnly = true;
			this._externalServiceGroup.IsButtonVisible = true;
			this._externalServiceGroup.Name = "_externalServiceGroup";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// _serverAddress
			// 
			resources.ApplyResources(this._serverAddress, "_serverAddress");
			this._serverAddress.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._serverAddress.Name = "_serverAddress";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._container);
			this.Name = "CamioExternalServiceDetailView";
			this._container.ResumeLayout(false);
			this._container.PerformLayout();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._publicUrl.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clientSecret.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._clientId.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._token.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._externalServiceGroup.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._serverAddress.TextEditProperties)).EndInit();
			this.ResumeLayout(false);

		}



		#endregion

		private Garvanex.Controls.UserControls.CscTextBox _title;
		private Garvanex.Controls.UserControls.CscIconEditBox _externalServiceGroup;
		private Garvanex.Controls.UserControls.CscTextBox _clientSecret;
		private Garvanex.Controls.UserControls.CscTextBox _clientId;
		private Garvanex.Controls.UserControls.CscTextBox _token;
		private Garvanex.Controls.UserControls.CscTextBox _publicUrl;
		private Garvanex.Controls.UserControls.CscTextBox _serverAddress;
	}
}
