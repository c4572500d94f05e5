/*
 * Dialog view for choosing how a two-factor code is delivered. On binding, it fills the method
 * lookup from the view model and binds the selection, busy state and commands; on unbinding, it
 * clears the lookup source and all bindings. The request button acts as the dialog's accept button
 * and the cancel button as its cancel button.
 */
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.Common.Login
{
	public partial class TwoFactorAuthRequestView : Garvanex.Controls.Controls.CscXtraView, IDialogView
	{
		
		public TwoFactorAuthRequestView()
		{
			this.InitializeComponent();
			this.ViewModelType = typeof(TwoFactorAuthRequestViewModel);
			LookupHelpers.DefaultUi(_method.Properties);
			LookupHelpers.FormatForLookupEntry(_method.Properties);
			this.ViewModelBinding += this.View_ViewModelBinding;
			this.ViewModelUnbinding += this.View_ViewModelUnbinding;
		}

		IDialogViewModel IDialogView.DialogViewModel => this.ViewModel as IDialogViewModel;

		IButtonControl IDialogView.AcceptButton => this._request;

		IButtonControl IDialogView.CancelButton => this._cancelButton;

		private void View_ViewModelBinding(object sender, System.EventArgs e)
		{
			var viewModel = (TwoFactorAuthRequestViewModel) this.ViewModel;

			this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });

			// Each lookup entry uses the method object itself as its value and its Title as
			// display text, so EditValue can bind directly to NotificationMethod.
			this._method.Properties.DataSource = viewModel.NotificationMethods.ToLookupEntryList(x => x, method => method.Title);
			this.ControlBindings.AddBinding(_method, x => x.EditValue, viewModel, x => x.NotificationMethod);
			// The lookup is disabled while a request is running, and the action binding below
			// shows a loading image on the request button for the same period.
			this.ControlBindings.AddOneWayBinding(_method, x => x.Enabled, viewModel, x => x.IsBusy, x => !x);

			this.ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = this.ViewModel });

			this.ControlBindings.AddCommandBinding(this._request, viewModel.RequestAuthenticationCodeCommand);
			this.ControlBindings.AddCommandBinding(this._cancelButton, viewModel.CancelCommand);

			this.ControlBindings.AddActionBinding(this._request, viewModel, x => x.IsBusy, (c, m) =>
			{
				c.Image = m.IsBusy ? UiGlobals.LoadingImage16 : null;
			});

			// Stores the wrapper's caption under the NotificationMethod property name in the view
			// model's FieldNames.
			viewModel.FieldNames[nameof(TwoFactorAuthRequestViewModel.NotificationMethod)] = this._methodWrapper.Caption;
		}

		private void View_ViewModelUnbinding(object sender, System.EventArgs e)
		{
			this._method.Properties.DataSource = null;
			this.ControlBindings.Clear();
		}
	}
}
