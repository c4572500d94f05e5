namespace Garvanex.Shell.Helpers.Rendering {
    using Clt;
    using Csc.D2D.VideoOverlay;
    using Garvanex.Shell.Views.DetailViews.Channel.Editors;
    using System.Windows.Forms;
    using ViewPortRendering;
    using Garvanex.Shell.Views.DetailViews.Channel;

    /// <summary>
    /// Creates and controls video overlays.
    /// </summary>
    public class VideoOverlayManager : VideoHostManager {
        /// <summary>
        /// The video overlay controller to use.
        /// </summary>
        private readonly VideoOverlayController _controller;

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoOverlayManager" /> class.
        /// </summary>
        /// <param name="control">The control on which to render.</param>
        /// <param name="videoSource">The video source to use.</param>
        /// <param name="controller">The video overlay controller to use.</param>
        public VideoOverlayManager(Control control, VideoSource videoSource, VideoOverlayController controller)
            : base(control, videoSource) {
            _controller = controller;
        }

        /// <summary>
        /// Handles the creation of a new renderer.
        /// </summary>
        /// <param name="render">The managed view port rendered.</param>
        /// <param name="channel">The channel the rendered represents.</param>
        protected override void OnRendererCreated(ManagedViewPortRender render, Clt.Channel channel) {
            // The overlay resources and handler are added to DisposableCollection so they are
            // released with the manager.
            var resources = new VideoOverlayResources();
            DisposableCollection.Add(resources);
            // AutoClear is on only when there is no channel, so an empty view port is cleared by
            // the overlay renderer.
            var renderer = new VideoOverlayRenderer {
                AutoClear = channel == null,
                Renderers = {
                    { typeof(GarvanexPortal), new PortalRenderer() },
                    { typeof(CscCounter), new CounterRenderer() },
                }
            };
            var handler = new ManagedViewPortRenderHandler(render, renderer, resources, _controller);
            DisposableCollection.Add(handler);
        }
    }
}
