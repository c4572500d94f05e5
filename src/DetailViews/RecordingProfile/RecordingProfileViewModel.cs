/*
 * View model for recording-profile resources in the configuration database, registering the
 * Details page type that RecordingProfileView builds.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.RecordingProfile
{
    public class RecordingProfileViewModel : ResourceViewModel<CentralServer.RecordingProfile>
    {
        #region Constructors

        public RecordingProfileViewModel()
            : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }

        #endregion Constructors
    }
}
