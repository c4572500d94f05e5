using System.ComponentModel;
using CentralServer;
using Csc.Views.Grids;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
	/// <summary>
	/// Represents view model for recording profile editing page with recording profile graph
	/// </summary>
	public class RecordingProfilesGridViewModel: GridViewModel<RecordingProfilesGridItem>
	{
		/// <summary>
		/// Creates new instance of <see cref="RecordingProfilesGridViewModel"/>
		/// </summary>
		public RecordingProfilesGridViewModel()
			: base((BindingList<RecordingProfilesGridItem>)null) { }
	}
}
