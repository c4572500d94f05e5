using Csc.Data;
using CentralServer;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.ExternalServiceGroup {
	/// <summary>
	/// Provides a View model containing data that represents a <see cref="CentralServer.ExternalServiceGroup"/>.
	/// </summary>
	public class ExternalServiceGroupDetailViewModel : ResourceDetailPageViewModel {
		
		/// <summary>
		/// Instantiates a new <see cref="ExternalServiceGroupDetailViewModel"/>.
		/// </summary>
		public ExternalServiceGroupDetailViewModel()
			: base(true) {
		}
	}
}
