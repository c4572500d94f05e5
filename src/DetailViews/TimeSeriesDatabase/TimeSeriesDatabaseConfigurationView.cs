/*
 * Hosts the schema editor control and hands it the schema view model whenever a view model is
 * bound.
 */
using System;
using Garvanex.Controls.Helpers;
using Csc.Views;
using Garvanex.Shell.ViewModels.Concrete.TimeSeriesDatabase;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    public partial class TimeSeriesDatabaseConfigurationView : DetailView
    {
        public TimeSeriesDatabaseConfigurationView()
        {
            InitializeComponent();
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if the bound view model is of another type; the error manager
            // reports property errors for the whole view model.
            var viewModel = (TimeSeriesDatabaseConfigurationViewModel)ViewModel;
            _dbSchema.ViewModel = viewModel.DbSchemaViewModel;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
