/*
 * Presents a recording profile as an object view. The constructor registers how the Details page
 * is built and then attaches a RecordingProfileViewModel.
 */
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.RecordingProfile
{
    public partial class RecordingProfileView : CsObjectView
    {
        #region Constructors

        public RecordingProfileView()
        {
            InitializeComponent();

            // ViewGenerator wraps a RecordingProfileDetailView around the view model it receives
            // and captions it from resources. ViewModelGenerator supplies a new
            // RecordingProfileDetailViewModel for that page.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.RecordingProfileView_Text,
                Image = ImageHelper.GetImage16(ImageType.RecordingProfile),
                ViewGenerator = vm => new ViewWrapper {View = new RecordingProfileDetailView {ViewModel = vm}, Caption = Resources.RecordingProfileView_Caption},
                ViewModelGenerator = () => new RecordingProfileDetailViewModel()
            });

            ViewModel = new RecordingProfileViewModel();
        }

        #endregion Constructors
    }
}
