/*
 * Binds a page view's three text editors, for title, host and port, to a BolidOrionConfigViewModel
 * reached through the page view model's parent, and clears those bindings when the view model is
 * unbound. The constructor builds the controls and subscribes both handlers, and all binding work
 * waits for the ViewModelBinding event.
 */
using System;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.BolidOrionConfig {
    /// <summary>
    /// Represents the detail page view for a Bolid Orion configuration.
    /// </summary>
    public partial class BolidOrionConfigDetailPageView : Controls.Controls.CscXtraView {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BolidOrionConfigDetailPageView"/> class.
        /// </summary>
        public BolidOrionConfigDetailPageView() {
            this.InitializeComponent();

            this.ViewModelType = typeof(GarvanexPageViewModel);
            this.ViewModelBinding += this.OnViewModelBinding;
            this.ViewModelUnbinding += this.ReportDetailPageView_ViewModelUnbinding;
        }
        #endregion Public Constructors

        #region Private Methods
        private void OnViewModelBinding(Object sender, EventArgs e) {
            // The attached view model must be a GarvanexPageViewModel whose ParentViewModel is a
            // BolidOrionConfigViewModel; if either is anything else, the cast throws.
            BolidOrionConfigViewModel viewModel = (BolidOrionConfigViewModel)((GarvanexPageViewModel)this.ViewModel).ParentViewModel;

            // OnPropertyChanged pushes each edit into the view model as the editor value changes,
            // not only when the editor validates.
            this.ControlBindings.AddBinding(this._title.TextEdit, x => x.EditValue, viewModel, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged);
            this.ControlBindings.AddBinding(this._host.TextEdit, x => x.EditValue, viewModel, x => x.Host, null, null, DataSourceUpdateMode.OnPropertyChanged);
            this.ControlBindings.AddBinding(this._port.TextEdit, x => x.EditValue, viewModel, x => x.Port, null, null, DataSourceUpdateMode.OnPropertyChanged);

            viewModel.FieldNames["Title"] = this._title.Caption;
            viewModel.FieldNames["Host"] = this._host.Caption;
            viewModel.FieldNames["Port"] = this._port.Caption;

            this.ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = viewModel });
        }
        #endregion Private Methods

        #region Event Handling
        private void ReportDetailPageView_ViewModelUnbinding(object sender, EventArgs e) {
            // Clear removes everything OnViewModelBinding added to ControlBindings, so a later
            // binding starts from an empty set.
            this.ControlBindings.Clear();
        }
        #endregion Event Handling
    }
}
