/*
 * Grid view model over the parent wizard's FoundChannels. It keeps a reference to that parent, and
 * its validity depends only on rows whose device is selected.
 */
using System.Linq;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
    public class ChannelsGridViewModel : GridViewModel<ChannelsGridItem>
    {
        public ChannelsGridViewModel(DeviceAutoDiscoveryViewModel parentViewModel)
           : base(parentViewModel.FoundChannels)
        {
            ParentViewModel = parentViewModel;
        }

        public DeviceAutoDiscoveryViewModel ParentViewModel { get; private set; }

        protected override bool GetIsValid()
        {
            // Rows of unselected devices are never validated. With no selected devices the result
            // is true. All stops at the first failing row, so later rows are not validated.
            return Items.Where(x => x.Device.IsSelected).All(x => x.Validate());
        }
    }
}
