// Stand-in for the Direct2D scene library's editing controller of a video overlay.
namespace Csc.D2D.VideoOverlay
{
    public class VideoOverlayController : EditorController<VideoOverlayData, VideoOverlayItem>
    {
        public VideoOverlayController(WfUiEventSource eventSource)
        {
            EventSource = eventSource;
        }

        /// <summary>
        /// The control whose input drives the editing.
        /// </summary>
        public WfUiEventSource EventSource { get; }
    }
}
