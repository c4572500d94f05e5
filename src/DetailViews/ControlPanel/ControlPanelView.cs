/*
 * Container view for a control panel with two pages, details and items. Each page's view and view
 * model are produced by the generators in its ViewInfo, and all pages share one
 * ControlPanelViewModel.
 */
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Csc.Views;
using Garvanex.Shell.Helpers;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel
{
	public partial class ControlPanelView : CsObjectView
	{
		public ControlPanelView()
		{
			InitializeComponent();
			var viewModel = new ControlPanelViewModel();

			ViewInfos.Add(PageViewType.Details, new ViewInfo
			{
				Text = Resources.Caption_Details,
				Image = ImageHelper.GetImage16(ImageType.Details),
				ViewGenerator = vm => new ViewWrapper()
				{
					View = new ControlPanelDetailView
					{
						Margin = new Padding(0),
						ViewModel = vm
					},
					Caption = Resources.Caption_Details
				},
				ViewModelGenerator = () => new ControlPanelDetailViewModel(),
			});

			// The items page's view model gets the shared viewModel instance rather than a new
			// one, so it works with the same parent that loads the admin items.
			ViewInfos.Add(PageViewType.ControlPanelItems, new ViewInfo
			{
				Text = Resources.Caption_Items,
				Image = ImageHelper.GetImage16(ImageType.Assist),
				ViewGenerator = vm => new ControlPanelItemsPageView()
				{
					Margin = new Padding(0),
					ViewModel = vm
				},
				ViewModelGenerator = () => new ControlPanelItemsPageViewModel(viewModel)
			});

			// Assigned only after both pages are registered.
			ViewModel = viewModel;
		}
	}
}
