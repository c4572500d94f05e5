/*
 * Sets up the detail view for an external service group. The constructor registers one Details
 * page. That page's view generator wraps a new ExternalServiceGroupDetailView, holding the page
 * view model it is given, in a ViewWrapper, and its model generator creates an
 * ExternalServiceGroupDetailViewModel. The constructor then assigns an
 * ExternalServiceGroupViewModel as the view's own model.
 */
using Infrastructure = Csc.Infrastructure.Bindings;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Csc.Data;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Helpers;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.ExternalServiceGroup {
	/// <summary>
	/// Provides a Detail view corresponding to a server <see cref="CentralServer.ExternalServiceGroup"/> object.
	/// </summary>
	/// <seealso cref="ExternalServiceGroupDetailView"/>
	/// <seealso cref="ExternalServiceGroupDetailViewModel"/>
	/// <seealso cref="ExternalServiceGroupViewModel"/>
	public partial class ExternalServiceGroupView : Views.DetailViews.CsObjectView {
		public ExternalServiceGroupView() {
			InitializeComponent();
			// The page is keyed by PageViewType.Details, matching the page info that
			// ExternalServiceGroupViewModel registers in its constructor.
			ViewInfos.Add(PageViewType.Details, new ViewInfo {
				Text = Properties.Resources.ExternalServiceGroupView_Text,
				Image = ImageHelper.GetImage16(ImageType.Details),
				ViewGenerator = vm => new Csc.Views.ViewWrapper {
					View = new ExternalServiceGroupDetailView {
						Margin = new Padding(0),
						ViewModel = vm
					},
					Caption = Properties.Resources.ExternalServiceGroupView_Caption
				},
				ViewModelGenerator = () => new ExternalServiceGroupDetailViewModel()
			});
			ViewModel = new ExternalServiceGroupViewModel();
		}
	}
}
