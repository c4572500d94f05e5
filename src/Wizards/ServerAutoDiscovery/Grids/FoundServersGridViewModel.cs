/*
 * Grid view model over the parent's found-server list; validity only considers rows that are
 * selected.
 */
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Grids
{
    public class FoundServersGridViewModel : GridViewModel<FoundServer>
    {
        public FoundServersGridViewModel(ServerAutoDiscoveryViewModel parentViewModel)
            : base(parentViewModel.FoundServers)
        {
        }

        protected override bool GetIsValid()
        {
            // When no rows are selected, All returns true, so an empty selection counts as valid.
            return Items.Where(x => x.IsSelected).All(x => x.Validate());
        }
    }
}
