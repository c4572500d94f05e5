using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Counter {
	/// <summary>
	/// A view model that represents a software counter view model.
	/// </summary>
	public class CounterViewModel : ResourceViewModel<SoftwareCounter> {
		/// <summary>
		/// Counters are loaded from the configuration database. Only the Details page is
		/// registered.
		/// </summary>
		public CounterViewModel()
		: base(DatabaseType.Configuration) {
			this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
		}
    }
}
