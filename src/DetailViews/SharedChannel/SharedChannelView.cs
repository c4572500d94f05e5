/*
 * Multi-page view for shared channels; construction sets a new SharedChannelDialogViewModel as its
 * model.
 */
using Garvanex.Shell.Views;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.SharedChannel {
	public partial class SharedChannelView : MultiDetailPageView {
		public SharedChannelView() {
			InitializeComponent();
			ViewModel = new SharedChannelDialogViewModel();
		}
	}
}
