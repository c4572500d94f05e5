/*
 * Group details page view model that passes true to its base only for VisualGroup and blocks
 * editing for system objects.
 */
namespace Garvanex.Shell.Views.DetailViews
{
	using CentralServer;
	using Csc.Infrastructure.Bindings;

	public class GroupDetailPageViewModel<T> : ResourceDetailPageViewModel
		where T : IResource
	{
		public GroupDetailPageViewModel()
			: base(typeof(T) == typeof(VisualGroup))
		{
		}

		[NotifyPropertyChanged(false)]
		public bool IsEditable => !IsSystemObject;
	}
}
