/*
 * Wires two filter-dialog views to their view models. The resource page view hands the child
 * selector model of its bound FilterResourcesPageViewModel to an embedded selector view when it
 * binds, and clears it when it unbinds. It also forwards header search text to that selector. The
 * multi-page dialog view creates its own FilterMultiPageDialogViewModel in its constructor and,
 * once bound, connects the reset button to the filter's reset-query command.
 */
using System;
using Csc.Infrastructure.Bindings;
using CentralServer;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    /// <summary>
    /// Page view used to insert filter data related to resources.
    /// </summary>
    public partial class FilterResourcesPageView : DetailPageView
    {
        /// <summary>
        /// Create new instance of <see cref="FilterResourcesPageView"/>.
        /// </summary>
        public FilterResourcesPageView()
        {
            InitializeComponent();

            ViewModelType = typeof(FilterResourcesPageViewModel);
            ViewModelBinding += ResourceSelecterPageView_ViewModelBinding;
            ViewModelUnbinding += ResourceSelecterPageView_ViewModelUnbinding;
            Header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        private void ResourceSelecterPageView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if a view model of another type is bound, so it
            // must stay in step with the ViewModelType set in the constructor.
            var viewModel = (FilterResourcesPageViewModel)ViewModel;
            _resourceSelectorView.ViewModel = viewModel.ResourceSelectorViewModel;
        }

        private void ResourceSelecterPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Mirrors the binding step so the selector drops its reference to the model this page
            // is leaving.
            _resourceSelectorView.ViewModel = null;
        }

        private void SearchControl_SearchTextChanged(object sender, Controls.Controls.SearchTextChangedEventArgs e)
        {
            _resourceSelectorView.Search(e.SearchString);
        }
    }

    /// <summary>
    /// Display view for <see cref="FilterMultiPageDialogViewModel"/>
    /// </summary>
    public partial class FilterMultiPageDialogView : MultiDetailPageView
    {
        /// <summary>
        /// Create new instance of <see cref="FilterMultiPageDialogView"/>.
        /// </summary>
        public FilterMultiPageDialogView()
        {
            InitializeComponent();

            // Subscribing before the view model is assigned below means the handler is already
            // attached if that assignment raises ViewModelBinding.
            ViewModelBinding += FilterMultiPageDialogView_ViewModelBinding;

            _okButton.Text = Properties.Resources.FilterView_OkButton_Text;
            ViewModel = new FilterMultiPageDialogViewModel();
        }

        /// <summary>
        /// The <see cref="FilterMultiPageDialogViewModel" /> bound to this view.
        /// </summary>
        public new FilterMultiPageDialogViewModel ViewModel
        {
            get { return (FilterMultiPageDialogViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
        
        private void FilterMultiPageDialogView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = ViewModel;
            ControlBindings.AddCommandBinding(_reset, viewModel.FilterViewModel.ResetQueryCommand);
        }
    }
}
