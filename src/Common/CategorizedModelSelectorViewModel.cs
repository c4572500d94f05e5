using System.Collections.Generic;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Picks one of the given device models, which the view groups by their category.
    /// </summary>
    public class CategorizedModelSelectorViewModel : SingleItemSelectorViewModel<CategorizedDeviceModel>
    {
        public CategorizedModelSelectorViewModel(IList<CategorizedDeviceModel> items)
            : base(() => items)
        {
        }
    }
}
