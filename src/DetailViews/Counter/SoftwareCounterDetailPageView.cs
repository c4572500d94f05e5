/*
 * Binds the software counter detail editors to a SoftwareCounterDetailViewModel once a view model
 * is attached. Title, reset value, auto-reset limit and the auto-reset flag use two-way bindings,
 * and the server field is shown by resource id with a button that runs the view model's server
 * selection command.
 */
using System;
using System.Windows.Forms;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Counter {
	/// <summary>
	/// Represents the detail page view for a software counter.
	/// </summary>
	public partial class SoftwareCounterDetailPageView : DetailPageView {

		#region Public Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SoftwareCounterDetailPageView"/> class.
		/// </summary>
		public SoftwareCounterDetailPageView() {
			this.InitializeComponent();
			this.ViewModelType = typeof(SoftwareCounterDetailViewModel);
			this.ViewModelBinding += this.OnViewModelBinding;
		}

		#endregion Public Constructors

		#region Private Methods
		private void OnViewModelBinding(Object sender, EventArgs e) {
			SoftwareCounterDetailViewModel viewModel = (SoftwareCounterDetailViewModel)this.ViewModel;

            this.ControlBindings.AddBinding(this._title.Edit, x => x.EditValue, viewModel, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged);

            // The server text edit shows ServerId through BindResourceId, while its button
            // triggers SelectServerIdCommand, the only path in the view model that changes
            // ServerId after Load.
            this.ControlBindings.BindResourceId(this._server.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
            this.ControlBindings.AddCommandBinding(this._server.CscIconTextEditButton.SimpleButton, viewModel.SelectServerIdCommand);

            this.ControlBindings.AddBinding(this._resetValue.Edit, x => x.EditValue, viewModel, x => x.ResetValue, null, null, DataSourceUpdateMode.OnPropertyChanged);
			this.ControlBindings.AddBinding(this._autoResetValueLimit.Edit, x => x.EditValue, viewModel, x => x.AutoResetValueLimit, null, null, DataSourceUpdateMode.OnPropertyChanged);

            this.ControlBindings.AddBinding(this._enableAutoReset.Edit, x => x.EditValue, viewModel, x => x.IsEnableAutoResetFlagSet, null, null, DataSourceUpdateMode.OnPropertyChanged);

            // Captions are recorded for four editors under their property names; the auto-reset
            // check box gets none.
            viewModel.FieldNames["Title"] = this._title.Caption;
			viewModel.FieldNames["ServerId"] = this._server.Caption;

            viewModel.FieldNames["AutoResetValueLimit"] = this._autoResetValueLimit.Caption;
			viewModel.FieldNames["ResetValue"] = this._resetValue.Caption;

            // Registered after all bindings, over the same object as viewModel.
            this.ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = this.ViewModel });
		}

		#endregion Private Methods
	}
}
