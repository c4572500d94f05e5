/*
 * Wraps the parent wizard's FoundDevices list for the found-devices grid, hiding duplicate items
 * and counting as valid only when every selected device validates.
 */
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
	public class FoundDevicesGridViewModel : GridViewModel<DeviceGridItem>
	{
		#region Constructors

		public FoundDevicesGridViewModel(DeviceAutoDiscoveryViewModel parentViewModel)
			: base(parentViewModel.FoundDevices)
		{
			ParentViewModel = parentViewModel;
		}

		#endregion

		#region Properties

		public DeviceAutoDiscoveryViewModel ParentViewModel { get; private set; }

		#endregion

		#region Protected Methods

		protected override bool GetIsValid()
		{
			// Unselected items are never checked, and with nothing selected All over an empty
			// sequence returns true.
			return Items.Where(x => x.IsSelected).All(x => x.Validate());
		}

		protected override bool GetIsItemVisible(DeviceGridItem item)
		{
			return base.GetIsItemVisible(item) && !item.IsDuplicate;
		}

		#endregion

	}
}
