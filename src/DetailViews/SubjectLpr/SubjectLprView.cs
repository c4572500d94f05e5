using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.SubjectLpr
{
	/// <summary>
	/// Represents view for SubjectLpr page.
	/// </summary>
	public partial class SubjectLprView: CsObjectView
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SubjectLprView" /> class.
		/// </summary>
		public SubjectLprView()
		{
			InitializeComponent();

			// Each Details page gets a fresh SubjectLprDetailViewModel from ViewModelGenerator,
			// and ViewGenerator wraps a borderless SubjectLprDetailView around it.
			ViewInfos.Add(PageViewType.Details, new ViewInfo
			{
				Text = Properties.Resources.Caption_Details,
				Image = ImageHelper.GetImage16(Csc.Data.ImageType.Match_Edit),
				ViewGenerator = vm =>
				{
					return new ViewWrapper
					{
						View = new SubjectLprDetailView
						{
							Margin = new System.Windows.Forms.Padding(0),
							ViewModel = vm,
						},
						Caption = Properties.Resources.Caption_Details,
					};
				},
				ViewModelGenerator = () => new SubjectLprDetailViewModel(),
			});
			// This page view model registers the Details and Tags pages.
			ViewModel = new SubjectLprViewModel();
		}
	}
}
