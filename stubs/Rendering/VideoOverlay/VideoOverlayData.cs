// Stand-in for the Direct2D scene library's overlay of a video: its objects over a scene of the video's size.
using System;
using System.Collections.Generic;
using System.Windows;

namespace Csc.D2D.VideoOverlay
{
    public class VideoOverlayData : IItemsSceneData<VideoOverlayItem>, ISceneView
    {
        public Size Size { get; set; } = new Size(1, 1);

        public Rect Bounds => new Rect(new Point(0, 0), Size);

        public IList<VideoOverlayItem> Items { get; } = new List<VideoOverlayItem>();

        public Vector Offset { get; set; }

        public double Zoom { get; set; } = 1;

        public TimeSpan RenderTime { get; set; }

        public IScene GetScene(TimeSpan renderTime)
        {
            return new Scene(this, renderTime, Zoom);
        }
    }
}
