/*
 * Holds what VideoView reads at binding: the video source, a fresh overlay data instance, and
 * whether the aspect-ratio option may be shown, which defaults to true.
 */
using CentralServer;
using Csc.D2D.VideoOverlay;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers.Rendering;

namespace Garvanex.Shell.Views.Common
{
    public class VideoViewModel : CommandViewModel
    {
        public VideoViewModel(VideoSource videoSource, DeviceChannel channel)
        {
            this.AllowMaintanAspectRatioChange = true;
            this.VideoSource = videoSource;
            this.Channel = channel;
            this.VideoOverlayData = new VideoOverlayData();
        }

        /// <summary>
        /// Settable after construction; VideoView reads it only when binding.
        /// </summary>
        public bool AllowMaintanAspectRatioChange { get; set; }

        public DeviceChannel Channel { get; private set; }

        public VideoOverlayData VideoOverlayData { get; private set; }

        public VideoSource VideoSource { get; private set; }
    }
}
