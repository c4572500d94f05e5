/*
 * Connects the editors of a settings form to a CamioExternalServiceDetailViewModel when a view
 * model is bound, and clears those connections when it is unbound. Each text editor's value is
 * tied to one view model property, the group picker's button runs the view model's select command,
 * and the server address field's visibility follows a view model flag. FieldNames then receives
 * each editor's caption, keyed by the matching property name.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using System;
using System.Windows.Forms;
using Garvanex.Shell.Helpers;


namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
	public partial class CamioExternalServiceDetailView : CscXtraView
	{
		#region ctor

		public CamioExternalServiceDetailView()
		{
			InitializeComponent();
			ViewModelType = typeof(CamioExternalServiceDetailViewModel);
			ViewModelBinding += OnViewModelBinding;
			ViewModelUnbinding += ReportDetailPageView_ViewModelUnbinding;
		}

		#endregion

		#region Methods

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			// The cast throws if ViewModel is any other type, so it depends on the ViewModelType
			// set in the constructor.
			var viewModel = (CamioExternalServiceDetailViewModel)ViewModel;
			ControlBindings.AddBinding(_title.TextEdit, c =>
				c.EditValue, viewModel, x => x.Title);
			// The group editor is read-only and holds only the id, so the value can change only
			// through the button's command.
			ControlBindings.BindResourceId(_externalServiceGroup.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ExternalServiceGroupId);
			ControlBindings.AddCommandBinding(_externalServiceGroup.CscIconTextEditButton.SimpleButton, viewModel.SelectExternalServiceGroupCommand);

			ControlBindings.AddBinding(_token.TextEdit, c =>
			   c.EditValue, viewModel, x => x.Token);
			ControlBindings.AddBinding(_clientId.TextEdit, c =>
			   c.EditValue, viewModel, x => x.ClientId);
			ControlBindings.AddBinding(_clientSecret.TextEdit, c =>
			   c.EditValue, viewModel, x => x.ClientSecret);
			ControlBindings.AddBinding(_publicUrl.TextEdit, c =>
			   c.EditValue, viewModel, x => x.PublicUrl);
			ControlBindings.AddBinding(_serverAddress.TextEdit, c =>
			   c.EditValue, viewModel, x => x.ServerHost);
			// This second binding on the same field drives only its visibility, separately from
			// the text binding above.
			ControlBindings.AddBinding(_serverAddress, c =>
			   c.Visible, viewModel, x => x.IsServerAddressVisible);
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

			viewModel.FieldNames[nameof(viewModel.Title)] = _title.Caption;
			viewModel.FieldNames[nameof(viewModel.Token)] = _token.Caption;
			viewModel.FieldNames[nameof(viewModel.ExternalServiceGroupId)] = _externalServiceGroup.Caption;
			viewModel.FieldNames[nameof(viewModel.PublicUrl)] = _publicUrl.Caption;
			viewModel.FieldNames[nameof(viewModel.ServerHost)] = _serverAddress.Caption;
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

		}

		private void ReportDetailPageView_ViewModelUnbinding(object sender, EventArgs e)
		{
			// Clears the bindings that OnViewModelBinding registered, so a later bind starts from
			// an empty set.
			ControlBindings.Clear();
		}

		#endregion
	}
}
