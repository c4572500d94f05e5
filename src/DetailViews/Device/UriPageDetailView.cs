/*
 * Edit page for a device's URI, user name and password, each in its own table row and bound to
 * UriPageDetailViewModel once ViewModelBinding fires. Besides plain value bindings, action
 * bindings make the password check box read-only for new devices and rewrite its description
 * whenever IsSetPassword changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Device
{
	public class UriPageDetailView : DetailView
	{
		private System.ComponentModel.IContainer components;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.CscTextBox _host;
		private Garvanex.Controls.UserControls.CscTextBox _username;
		private Garvanex.Controls.UserControls.CscCheckedPasswordBox2 _password;

		public UriPageDetailView()
		{
			this.InitializeComponent();
			this.ViewModelBinding += this.OnViewModelBinding;
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			UriPageDetailViewModel viewModel = (UriPageDetailViewModel) this.ViewModel;

			this.ControlBindings.AddBinding(
				_host.TextEdit,
				x => x.EditValue,
				viewModel,
				x => x.Uri);

			this.ControlBindings.AddBinding(
				_username.TextEdit,
				x => x.EditValue,
				viewModel,
				x => x.Username);


			this.ControlBindings.AddBinding(
				_password.CheckEdit,
				x => x.Checked,
				viewModel,
				x => x.IsSetPassword);

			this.ControlBindings.AddActionBinding(
				_password.CheckEdit,
				viewModel,
				x => x.IsNew, 
				(edit, model) =>
				{
					edit.Properties.ReadOnly = model.IsNew;
				});

			this.ControlBindings.AddActionBinding(
				_password,
				viewModel,
				x => x.IsSetPassword,
				(box, model) =>
				{
					// The description is chosen in order: IsSetPassword wins; otherwise a new
					// device shows the new-password text and an existing one the
					// password-not-changed text. For example, an existing device with the box
					// cleared shows the not-changed text.
					box.DescriptionLabel.Text = model.IsSetPassword ? Properties.Resources.UriPageDetailView_DescriptionLabel_IsSetPassword : model.IsNew ? Properties.Resources.NetworkPageDetailView_DescriptionLabel_IsNewPassword : Properties.Resources.NetworkPageDetailView_DescriptionLabel_PasswordNotChanged;
				});

			// This caption is set once at bind time, so a later change of IsNew does not update
			// it.
			_password.Caption = viewModel.IsNew ? Properties.Resources.NetworkPageDetailView_Passwordbox_Caption_Set : Properties.Resources.NetworkPageDetailView_Passwordbox_Caption_New;


			// The first password box feeds Password and the second feeds Password2, which are
			// separate properties in the view model.
			this.ControlBindings.AddBinding(
				_password.TextEdit,
				x => x.EditValue,
				viewModel,
				x => x.Password);

			this.ControlBindings.AddBinding(
				_password.TextEdit2,
				x => x.EditValue,
				viewModel,
				x => x.Password2);
			
			this.ControlBindings.Register(
				new Garvanex.Controls.Helpers.DxPropertyErrorManager(this)
					{
						DataSource = viewModel,
					});

			// Stores the host box caption under the key Uri, so the view model holds the on-screen
			// label of its Uri property.
			viewModel.FieldNames["Uri"] = _host.Caption;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UriPageDetailView));
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._host = new Garvanex.Controls.UserControls.CscTextBox();
			this._username = new Garvanex.Controls.UserControls.CscTextBox();
			this._password = new Garvanex.Controls.UserControls.CscCheckedPasswordBox2();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._host, 0, 0);
			this._table.Controls.Add(this._username, 0, 1);
			this._table.Controls.Add(this._password, 0, 2);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _host
			// 
			resources.ApplyResources(this._host, "_host");
			this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._host.Name = "_host";
			// 
			// _username
			// 
			resources.ApplyResources(this._username, "_username");
			this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._username.Name = "_username";
			// 
			// _password
			// 
			resources.ApplyResources(this._password, "_password");
			this._password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
			this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._password.IsDescriptionVisible = true;
			this._password.IsPanelAutoDisabled = false;
			this._password.IsReenterPasswordEnabled = false;
			this._password.Name = "_password";
			// 
			// UriPageDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Name = "UriPageDetailView";
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
