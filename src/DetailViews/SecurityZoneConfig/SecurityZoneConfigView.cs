/*
 * Builds a SecurityZoneConfigView around one SecurityZoneConfigViewModel and registers a Details
 * page whose view and view model are created on demand.
 */
using System.Windows.Forms;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.SecurityZoneConfig
{
	public partial class SecurityZoneConfigView : CsObjectView
	{
		public SecurityZoneConfigView()
		{
			InitializeComponent();

			// This one instance is captured by the generator below and also set as ViewModel, so
			// every Details page wraps the same object the view holds.
			var szcvm = new SecurityZoneConfigViewModel();

			ViewInfos.Add(PageViewType.Details, new ViewInfo
			{
				Text = Resources.Caption_Details,
				Image = ImageHelper.GetImage16(ImageType.StrategyDetails),
				ViewGenerator = vm =>
				{
					var view = new SecurityZoneConfigDetailPageView();
					view.Margin = new Padding(0);
					view.ViewModel = vm;
					return view;
				},
				ViewModelGenerator = () =>
				{
					return new Garvanex.Shell.Views.DetailViews.GarvanexPageViewModelCategoryWrapper(szcvm, PageViewType.Details.ToString());
				}
			});
			ViewModel = szcvm;
		}
	}
}
