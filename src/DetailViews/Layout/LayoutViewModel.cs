/*
 * Ties layout resources to the server configuration database and registers a single Details page
 * for them.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Layout
{
	public class LayoutViewModel : ResourceViewModel<CentralServer.Layout>
	{
		public LayoutViewModel() : base(DatabaseType.ServerConfigurationDb)
		{
			this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
		}
	}
}
