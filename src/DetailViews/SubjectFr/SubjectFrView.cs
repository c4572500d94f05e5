using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.SubjectFr
{
	/// <summary>
	/// Represents view for SubjectFr page.
	/// </summary>
	public partial class SubjectFrView: CsObjectView
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SubjectFrView" /> class.
		/// </summary>
		public SubjectFrView()
		{
			InitializeComponent();

			// Each Details page gets a fresh SubjectFrDetailViewModel from ViewModelGenerator, and
			// ViewGenerator wraps a borderless SubjectFrDetailView around it.
			ViewInfos.Add(PageViewType.Details, new ViewInfo
			{
				Text = Properties.Resources.Caption_Details,
				Image = ImageHelper.GetImage16(Csc.Data.ImageType.Match_Edit),
				ViewGenerator = vm =>
				{
					return new ViewWrapper
					{
						View = new SubjectFrDetailView
						{
							Margin = new System.Windows.Forms.Padding(0),
							ViewModel = vm,
						},
						Caption = Properties.Resources.Caption_Details,
					};
				},
				ViewModelGenerator = () => new SubjectFrDetailViewModel(),
			});
			// This page view model registers the Details and Tags pages.
			ViewModel = new SubjectFrViewModel();
		}
	}
}
