/*
 * Grid view model over the parent wizard's DeviceGridItems collection that offers a delete
 * command; the deletion itself is handed back to the parent's RemoveDevices.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.CopyDevices.Grids
{
	public class DevicesGridViewModel : GridViewModel<DevicesGridItem>
	{
		private readonly CopyMultipleDeviceViewModel _parentViewModel;

		public DevicesGridViewModel(CopyMultipleDeviceViewModel parentViewModel)
			: base(parentViewModel.DeviceGridItems)
		{
			_parentViewModel = parentViewModel;
			DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
		}

		public ICommand DeleteCommand { get; private set; }

		private bool CanExecuteDeleteCommand()
		{
			// Delete is available only while at least one row is selected.
			return GetSelectedItems().Any();
		}

		private void ExecuteDeleteCommand()
		{
			// Copies the selection into a list, so RemoveDevices gets a fixed snapshot rather than
			// a deferred query over the selection.
			List<DevicesGridItem> selectedItems = GetSelectedItems().ToList();
			_parentViewModel.RemoveDevices(selectedItems);
		}
	}
}
