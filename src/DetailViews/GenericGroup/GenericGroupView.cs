/*
 * Builds the detail view for a group resource type T. It registers one details page whose view and
 * view model are produced by generator delegates: a GroupDetailPageView<T> bound to a
 * GroupDetailPageViewModel<T>. It then attaches a GenericGroupViewModel<T> as the view's own view
 * model.
 */
namespace Garvanex.Shell.Views.DetailViews.GenericGroup
{
	using CentralServer;

	using Csc.Infrastructure.Bindings;
	using Garvanex.Shell.Helpers;
	using Garvanex.Shell.Views.DetailViews.Shared.GroupDetail;
	using Csc.Views;
	using Csc.Data;

	public class GenericGroupView<T> : CsObjectView where T : class, IResource, new()
	{
		public GenericGroupView()
		{
			ViewInfos.Add(PageViewType.Details, new ViewInfo
			{
				ViewGenerator = vm => new ViewWrapper
				{
					View = new GroupDetailPageView<T>
					{
						ViewModel = vm
					},
					Caption = Properties.Resources.GenericGroupView_Caption
				},
				ViewModelGenerator = () => new GroupDetailPageViewModel<T>(),
				Image = ImageHelper.GetImage16(ImageType.Group2),
				Text = Properties.Resources.GenericGroupView_Text
			});

			// The view model is assigned after the page is registered, and it registers its own
			// page infos for T.
			ViewModel = new GenericGroupViewModel<T>();
		}
	}
}
