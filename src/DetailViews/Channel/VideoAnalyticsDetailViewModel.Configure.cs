using CentralServer;
using Clt;
using Csc.D2D.VideoOverlay;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers.Rendering;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class VideoAnalyticsDetailViewModel
    {
        /// <summary>
        /// Opens the zone and line editor over the channel's live video, with this page as the
        /// source of the analytics configuration; accepting the dialog writes the edited zones
        /// back to this page (through IVideoOverlaysSource.Save).
        /// </summary>
        private void ExecuteConfigureCommand()
        {
            if (!Utils.ValidateVideoRenderer())
            {
                return;
            }

            // The video source is disposed when the dialog closes, whether it was accepted or
            // cancelled.
            using (var source = new VideoSource())
            {
                var connArgs = Globals.CurrentSession.Connection.GetConnectionArgs();
                var result = source.Connect(_resource.Id, SubstreamMode.Primary, connArgs);
                // A failed connection only shows a warning; the editor still opens.
                if (result != 0)
                {
                    DialogUtils.ShowWarning(CSException.GetErrorMessage(result));
                }

                var vidView = new VideoAnalyticsView
                {
                    VideoSource = source
                };

                var viewModel = new VideoAnalyticsViewModel(_resource, vidView.Controller,
                    new[] { VideoOverlayItemType.Zone, VideoOverlayItemType.Line }, AvailableClasses);
                viewModel.AddSource(this);
                viewModel.LoadSources();

                vidView.ViewModel = new WrappedDialogViewModel<VideoAnalyticsViewModel>(viewModel)
                {
                    Caption = Resources.VideoAnalyticsViewModel_Caption,
                    IconBitmap = Images.icon_16_vca
                };

                DialogOptions options = null;
                var dialogResult = DialogUtils.ShowDialogView(vidView, options);
                if (dialogResult.IsSuccess)
                {
                    viewModel.UpdateSources();
                }
            }

            Update();
        }
    }
}
