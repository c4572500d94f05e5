using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync.Grids
{
    /// <summary>
    /// Grid of the access control items being imported; its rows follow the parent's
    /// <see cref="MultipleAccessControlItemsViewModel.AccessControlItems"/>. The grid is valid when
    /// every row is.
    /// </summary>
    public class AccessControlItemsGridViewModel : GridViewModel<AccessControlItem>, IValidatableGridViewModel
    {
        public AccessControlItemsGridViewModel(MultipleAccessControlItemsViewModel parentViewModel)
            : base(items: null)
        {
            ParentViewModel = parentViewModel;

            Csc.Infrastructure.Bindings.Helpers.CreateSynchronizationManager(
                    ParentViewModel.AccessControlItems,
                    Items,
                    item => item)
                .Start();
        }

        public MultipleAccessControlItemsViewModel ParentViewModel { get; }

        /// <summary>
        /// Validates every row and the grid as a whole.
        /// </summary>
        public bool Validate()
        {
            foreach (var item in Items)
                item.Validate();
            Update();
            return IsValid;
        }

        /// <summary>
        /// Shows the rows again as they are now.
        /// </summary>
        public void Refresh()
        {
            Refresh(Items.ToList());
        }

        /// <summary>
        /// Makes the first invalid row the current one.
        /// </summary>
        public void ActivateError()
        {
            var item = Items.FirstOrDefault(x => !x.IsValid);
            if (item != null)
                Current = item;
        }

        protected override bool GetIsValid()
        {
            return Items.All(x => x.IsValid);
        }
    }
}
