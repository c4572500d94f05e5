/*
 * Shows the connection settings for a legacy access control system and keeps them in step with a
 * LegacyConfigViewModel. The constructor names the view model type and subscribes to the base
 * view's binding and unbinding events. When binding runs, each editor is bound to a view model
 * property, an action binding on AccessControlType shows only the fields that type uses, and
 * captions plus an error manager are set up for validation. Unbinding clears the collected
 * bindings.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Legacy
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Garvanex.Controls.BaseUserControls;
	using Garvanex.Controls.Controls;
	using Garvanex.Controls.Helpers;
	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Utililities.Controls;
	using Csc.Resources;

    using CentralServer;

	using InfLayout = Garvanex.Controls.Layouts;


	/// <summary>
	/// Displays connection properties for a legacy access control system
	/// </summary>
	public partial class LegacyConfigView : CscXtraView
	{
		#region construction and destruction

		/// <summary>
		/// Initializes the instance.
		/// </summary>
		public LegacyConfigView()
		{
			// Must run first so every editor field exists before the binding handler reads it.
			InitializeComponent();

			// The binding handler casts ViewModel to this same type, so a different type would
			// make that cast throw.
			ViewModelType = typeof(LegacyConfigViewModel);
			ViewModelBinding += View_ViewModelBinding;
			ViewModelUnbinding += View_ViewModelUnbinding;
		}

		#endregion construction and destruction

		#region private methods

		/// <summary>
		/// Handles binding to the view model
		/// </summary>
		private void View_ViewModelBinding(object sender, EventArgs e)
		{
			var viewModel = (LegacyConfigViewModel)ViewModel;

			ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, viewModel, x => x.Host);
			ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, viewModel, x => x.Port);
			ControlBindings.AddBinding(_instance.TextEdit, x => x.EditValue, viewModel, x => x.Instance);
			ControlBindings.AddBinding(_apiKey.TextEdit, x => x.EditValue, viewModel, x => x.ApiKey);
			// One-way only: the memo is read-only in the designer, so the thumbprint flows from
			// the view model to the screen and never back.
			ControlBindings.AddOneWayBinding(_gallagherClientCerificateThumbprint.MemoEdit, x => x.EditValue, viewModel, x => x.ClientCertificateThumbprint);
			ControlBindings.AddBinding(_clientId.TextEdit, x => x.EditValue, viewModel, x => x.ClientId);

			// Both checkboxes are cast to DetailedCheckbox to reach their inner editor, which is
			// CheckEdit for the HTTPS box and Edit for the license box.
			ControlBindings.AddBinding(((DetailedCheckbox)_https).CheckEdit, x => x.EditValue, viewModel, x => x.IsHttps);
			ControlBindings.AddBinding(((DetailedCheckbox)_integrationLicense).Edit, x => x.EditValue, viewModel, x => x.IsIntegrationLicense);

			ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, viewModel, x => x.Username);

			// The password box binds to the PasswordBlock sub-object, through the Value of
			// IsPasswordSet and Password1, rather than to the view model itself.
			ControlBindings.AddBinding(_password.CheckEdit, x => x.EditValue, viewModel.PasswordBlock, x => x.IsPasswordSet.Value);
			ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, viewModel.PasswordBlock, x => x.Password1.Value);

			// update widget state as the connection type changes
			ControlBindings.AddActionPropertyBinding(this, viewModel, x => x.AccessControlType, delegate(LegacyConfigView view, CentralServer.AccessControlTypes value)
			{
				// Painting and layout of the table stay suspended while up to ten visibility flags
				// change, and resume when the using blocks end.
				using (_table.NoRedraw())
				using (_table.NoLayout(true))
				{
					// hide the fields for all the connection types
					_host.Visible = false;
					_port.Visible = false;
					_instance.Visible = false;
					_apiKey.Visible = false;
					_gallagherClientCerificateThumbprint.Visible = false;
					_username.Visible = false;
					_password.Visible = false;
					_clientId.Visible = false;
					_https.Visible = false;
					_integrationLicense.Visible = false;

					// show the fields we want for the connection type
					switch (value)
					{
						// Two types share one field set: host, port, username and password. A type
						// not listed in the switch leaves all ten fields hidden.
						case AccessControlTypes.C2200:
						case AccessControlTypes.C2401:
							_host.Visible = true;
							_port.Visible = true;
							_username.Visible = true;
							_password.Visible = true;
							break;

						case AccessControlTypes.CnlSQLServer:
							_instance.Visible = true;
							_username.Visible = true;
							_password.Visible = true;
							break;

						// The API key description is set before the field is shown; Door64Key sets
						// a different text, so the description follows whichever of the two types
						// was chosen last.
						case AccessControlTypes.Gallagher:
							_host.Visible = true;
							_port.Visible = true;
							((DetailedLabel)_apiKey).Description = Properties.Resources.GallagherApiKey_Description;
							_apiKey.Visible = true;
							_gallagherClientCerificateThumbprint.Visible = true;
							_integrationLicense.Visible = true;
							break;

						case AccessControlTypes.Door64Key:
							_host.Visible = true;
							_port.Visible = true;
							((DetailedLabel)_apiKey).Description = Properties.Resources.GsfApiKey_Description;
							_apiKey.Visible = true;
							break;

						// This type shows six fields, the most of any case.
						case AccessControlTypes.RsAccUsa:
							_host.Visible = true;
							_port.Visible = true;
							_username.Visible = true;
							_password.Visible = true;
							_clientId.Visible = true;
							_https.Visible = true;
							break;
					}
				}
			});

			// caption fields for validation
			viewModel.FieldNames["Port"] = _port.Caption;
			// FieldNames maps view model property names to the on-screen captions used in
			// validation messages; only four fields are named here.
			viewModel.FieldNames["ApiKey"] = _apiKey.Caption;
			viewModel.FieldNames["ClientCertificateThumbprint"] = _gallagherClientCerificateThumbprint.Caption;
			viewModel.FieldNames["ClientId"] = _clientId.Caption;
			// The error manager reads its errors from the view model and is registered alongside
			// the bindings.
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
		}

		/// <summary>
		/// Handles unbinding from the view model
		/// </summary>
		private void View_ViewModelUnbinding(object sender, EventArgs e)
		{
			// Drops what was collected in ControlBindings when the view model is detached.
			ControlBindings.Clear();
		}

		#endregion private methods
	}
}
