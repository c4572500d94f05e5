/*
 * Shows members without letting them be edited: add and remove are always disabled and Save adds
 * nothing to the request. It adds a refresh command. If the parent view model has unapplied
 * changes, the command first asks to apply them; otherwise it reloads the object.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.Groups
{
	using System.Windows.Forms;

	using Csc.Infrastructure.Bindings;
	using Csc.Infrastructure.Bindings.Commands;

    using CentralServer;

	public class ReadonlyMembersViewModel : MembersViewModel, IRefreshCommandProvider
	{
		public ReadonlyMembersViewModel(CSObjectTypes resourceType)
			: base(resourceType)
		{
			RefreshCommand = new HardCommand(ExecuteRefreshCommand, CanExecuteRefreshCommand);
		}

		bool CanExecuteRefreshCommand()
		{
			return true;
		}

		void ExecuteRefreshCommand()
		{
			if (ParentViewModel.IsChanged)
			{
				// Any answer other than Yes cancels the refresh and leaves the pending changes in
				// place.
				if (DialogUtils.ShowApplyChanges() != DialogResult.Yes)
				{
					return;
				}

				ParentViewModel.ApplyChanges(true);
			}
			else
			{
				ParentViewModel.ReloadObject();
			}
		}

		public override bool CanExecuteAddCommand(object item)
		{
			return false;
		}

		public override bool CanExecuteRemoveCommand(object item)
		{
			return false;
		}

		public override void Save(ICSObject resource, DetailViews.UpdateRequest request)
		{
		}

		public ICommand RefreshCommand { get; private set; }
	}
}
