// Stand-in for the map library's editing controller of an image map; it remembers the part shown as the map's
// ViewPort.
using System.Windows;

namespace Csc.D2D.Maps.ImageMap
{
    public class ImageMapMapEditorController : MapEditorController
    {
        public ImageMapData Data => MapData as ImageMapData;

        public override void Fit()
        {
            base.Fit();
            RememberViewPort();
        }

        public override void Reset()
        {
            base.Reset();
            RememberViewPort();
        }

        private void RememberViewPort()
        {
            var data = Data;
            if (data == null || data.Zoom <= 0)
                return;
            data.ViewPort = new Rect(new Point(data.Offset.X, data.Offset.Y), new Size(ClientRect.Width / data.Zoom, ClientRect.Height / data.Zoom));
        }
    }
}
