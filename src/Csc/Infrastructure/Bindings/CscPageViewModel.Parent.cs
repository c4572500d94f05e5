using Garvanex.Shell.Views.DetailViews;

namespace Csc.Infrastructure.Bindings
{
    public abstract partial class CscPageViewModel : ICscPageViewModel
    {
        /// <summary>
        /// The detail view model of the object the page belongs to, set by SetParent.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICscObjectViewModel ParentViewModel { get; private set; }

        [NotifyPropertyChanged(false)]
        public PageViewModelInfo PageViewModelInfo { get; set; }

        public void SetParent(ICscObjectViewModel viewModel)
        {
            ParentViewModel = viewModel;
            OnParent(viewModel);
        }

        /// <summary>
        /// Adds what the page needs to the request that loads the object.
        /// </summary>
        public virtual void FillObjectRequest(CentralServer.ObjectRequestEx request)
        {
        }

        protected virtual void OnParent(ICscObjectViewModel viewModel)
        {
        }
    }
}
