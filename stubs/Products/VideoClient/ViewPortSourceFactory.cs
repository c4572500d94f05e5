// Stand-in for the video client library's factory of render windows and view port sources.
using Clt;
using ViewPortRendering;

namespace VideoClient
{
    public class ViewPortSourceFactory
    {
        public ViewPortSourceFactory(ResourceManager resourceManager)
        {
            ResourceManager = resourceManager;
        }

        public ResourceManager ResourceManager { get; }

        public ViewPortWindowRender CreateViewPortWindowRender()
        {
            return new ViewPortWindowRender();
        }

        /// <summary>
        /// A source showing channel's stream, and the render through which managed code draws over it.
        /// </summary>
        public ViewPortSource CreateChannelViewPort(ViewPortSource parent, Channel channel,
            IManagedViewPortNotificationHandler notificationHandler, out ManagedViewPortRender render)
        {
            render = new ManagedViewPortRender();
            return new ViewPortSource(channel);
        }

        /// <summary>
        /// A source with no stream, drawn only by managed code through render.
        /// </summary>
        public static ViewPortSource CreateCustomViewPort(out ManagedViewPortRender render)
        {
            render = new ManagedViewPortRender();
            return new ViewPortSource(null);
        }
    }
}
