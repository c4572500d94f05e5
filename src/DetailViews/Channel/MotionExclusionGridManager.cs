namespace Garvanex.Shell.Views.DetailViews.Channel
{
    using Csc.D2D.ExclusionGrid;
    using Garvanex.Shell.Helpers.Rendering;
    using ViewPortRendering;
    using System.Windows.Forms;

    /// <summary>
    /// Wraps the exclusion grid rendering logic
    /// </summary>
    public class MotionExclusionGridManager : VideoHostManager
    {
        /// <summary>
        /// The controller
        /// </summary>
        private readonly ExclusionGridController _controller;

        /// <summary>
        /// Initializes a new instance of the <see cref="MotionExclusionGridManager" /> class.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="videoSource">The video source.</param>
        /// <param name="controller">The controller.</param>
        public MotionExclusionGridManager(Control control, VideoSource videoSource, ExclusionGridController controller)
            : base(control, videoSource)
        {
            _controller = controller;
        }

        /// <summary>
        /// Called when [renderer created].
        /// </summary>
        /// <param name="render">The render.</param>
        /// <param name="channel">The channel.</param>
        protected override void OnRendererCreated(ManagedViewPortRender render, Clt.Channel channel)
        {
            // Resources and the handler are added to DisposableCollection so they are released
            // together with this manager.
            var resources = new ExclusionGridResources();
            DisposableCollection.Add(resources);

            // create exclusion grid renderer
            var renderer = new ExclusionGridRenderer {AutoClear = channel == null};
            // The handler binds the render, the grid renderer, its resources and the shared
            // controller, so edits made through the controller appear in this view.
            var handler = new ManagedViewPortRenderHandler(render, renderer, resources, _controller);
            DisposableCollection.Add(handler);
        }
    }
}
