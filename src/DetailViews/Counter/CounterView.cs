using System.Windows.Forms;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Validation;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Counter {
	/// <summary>
	/// A view that represents a software counter view.
	/// </summary>
	public partial class CounterView : CsObjectView {
		#region Public Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CounterView"/> class.
		/// </summary>
		public CounterView() {
			this.InitializeComponent();

			// Each generated Details page gets a new SoftwareCounterDetailViewModel, and its view
			// is built with zero margin.
			this.ViewInfos.Add(PageViewType.Details, new ViewInfo {
				Text = Garvanex.Shell.Properties.Resources.CounterView_Text,
				Image = Helpers.ImageHelper.GetImage16(ImageType.Servers),
				ViewGenerator = vm => new SoftwareCounterDetailPageView() { Margin = new Padding(0), ViewModel = vm },
				ViewModelGenerator = () => new SoftwareCounterDetailViewModel()
			});

			// CounterViewModel registers the Details page that this ViewInfo fills in.
			this.ViewModel = new CounterViewModel();
		}

		#endregion Public Constructors
	}
}
