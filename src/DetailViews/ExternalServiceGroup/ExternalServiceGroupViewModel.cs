using Csc.Data;
using Csc.Infrastructure.Bindings;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.ExternalServiceGroup  {
	/// <summary>
	/// Provides a PageViewModel that supports the data model for the
	/// <see cref="ExternalServiceGroupDetailViewModel"/> and <see cref="ExternalServiceGroupView"/> MVVM entities.
	/// </summary>
	/// <seealso cref="ExternalServiceGroupView"/>
	/// <seealso cref="ExternalServiceGroupDetailViewModel"/>
	public class ExternalServiceGroupViewModel : ResourceViewModel<CentralServer.ExternalServiceGroup> {

		/// <summary>
		/// Reads and writes groups in the Configuration database.
		/// </summary>
		public ExternalServiceGroupViewModel()
			: base(DatabaseType.Configuration) {
				// The Details key must match the ViewInfos entry registered in
				// ExternalServiceGroupView.
				PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));

		}
	}
}
