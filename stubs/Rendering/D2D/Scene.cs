// Stand-in for the Direct2D scene library's scene prepared from scene data for one rendering: the data, the time and
// the zoom relative to the data's natural size.
using System;

namespace Csc.D2D
{
    public class Scene : IScene
    {
        public Scene(ISceneData data, TimeSpan renderTime, double relativeZoom)
        {
            Data = data;
            RenderTime = renderTime;
            RelativeZoom = relativeZoom;
        }

        public ISceneData Data { get; }

        public TimeSpan RenderTime { get; }

        public double RelativeZoom { get; }

        public System.Windows.Rect Bounds => Data?.Bounds ?? System.Windows.Rect.Empty;
    }
}
