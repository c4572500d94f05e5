/*
 * Ties user button resources to the server configuration database and registers a single Details
 * page for them.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.UserButton
{
	public class UserButtonViewModel : ResourceViewModel<CentralServer.UserButton>
	{
		public UserButtonViewModel() : base(DatabaseType.ServerConfigurationDb)
		{
			this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
		}
	}
}
