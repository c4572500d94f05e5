using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// The dialog around a channel's live video: captioned with the channel's title.
    /// </summary>
    public class VideoDialogViewModel : DialogViewModel
    {
        public VideoDialogViewModel(VideoViewModel videoViewModel)
        {
            VideoViewModel = videoViewModel;
            Caption = videoViewModel.Channel?.Title;
        }

        public VideoViewModel VideoViewModel { get; }
    }
}
