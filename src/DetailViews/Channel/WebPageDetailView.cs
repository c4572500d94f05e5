/*
 * Hooks the web page channel form to its view model. Once the view model is bound, the check box
 * and text box are bound to its two properties and an error manager is registered against it. Each
 * control's caption is then recorded under its property name.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.ViewModels;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class WebPageDetailView : DetailView
    {
        public WebPageDetailView()
        {
            InitializeComponent();
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if the bound view model is not a WebPageDetailViewModel.
            var viewModel = (WebPageDetailViewModel)ViewModel;

            ControlBindings.AddBinding(_ignoreCertificateErrors.CheckEdit, x => x.EditValue, viewModel, x => x.IgnoreCertificateErrors, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_autoRefreshInterval.TextEdit, x => x.EditValue, viewModel, x => x.AutoRefreshInterval, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            viewModel.FieldNames["IgnoreCertificateErrors"] = _ignoreCertificateErrors.Caption;
            viewModel.FieldNames["AutoRefreshInterval"] = _autoRefreshInterval.Caption;
        }
    }
}
