/*
 * Binds the bookmark policy editor to a BookmarkPolicyViewModel. When a view model is attached,
 * both text boxes are two-way bound to its day and record limits, the nested severity view
 * receives its sub view model, and an error manager is registered against the view model.
 * Unbinding detaches the child view and clears every binding.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy;
using System;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public partial class BookmarkPolicyView : Garvanex.Controls.Controls.CscXtraView
    {
        public BookmarkPolicyView()
        {
            InitializeComponent();

            ViewModelType = typeof(BookmarkPolicyViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        #region Bindings and Bases

        #region Common

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (BookmarkPolicyViewModel)ViewModel;

            // The captions of the two text boxes are stored under the property names, so the view
            // model holds the labels the user actually sees for these fields.
            viewModel.FieldNames[nameof(BookmarkPolicyViewModel.MaxDays)] = _days.Caption;
            viewModel.FieldNames[nameof(BookmarkPolicyViewModel.MaxRecords)] = _records.Caption;


            // OnPropertyChanged pushes each edit into the view model as it happens, not only when
            // focus leaves the field.
            ControlBindings.AddBinding(_days.TextEdit, c => c.EditValue, viewModel, vm => vm.MaxDays, null, null, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_records.TextEdit, c => c.EditValue, viewModel, vm => vm.MaxRecords, null, null, DataSourceUpdateMode.OnPropertyChanged);

            _severities.ViewModel = viewModel.SeverityPageViewModel;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            _severities.ViewModel = null;
            ControlBindings.Clear();
        }

        #endregion

        #endregion
    }
}
