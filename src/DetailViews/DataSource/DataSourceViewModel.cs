/*
 * Resource view model for a server-database DataSource that registers only a Details page.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.DataSource {
	public class DataSourceViewModel : ResourceViewModel<CentralServer.DataSource> {
		public DataSourceViewModel() : base(DatabaseType.ServerDatabase) {
			this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
		}
	}
}
