/*
 * Ties network resources to the server configuration database and registers a single Details page
 * for them.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Network
{
	public class NetworkViewModel : ResourceViewModel<CentralServer.Network>
	{
		public NetworkViewModel() : base(DatabaseType.ServerConfigurationDb)
		{
			this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
		}
	}
}
