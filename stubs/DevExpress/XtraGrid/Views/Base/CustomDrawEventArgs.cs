// Stand-in for DevExpress XtraGrid.Views.Base CustomDrawEventArgs: what a custom draw handler paints on (graphics, bounds, appearance); Handled stops the default painting, DefaultDraw runs it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomDrawEventArgs : EventArgs
    {
        private readonly Action _defaultDraw;

        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, Action defaultDraw)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            _defaultDraw = defaultDraw;
        }

        public GraphicsCache Cache { get; }

        public Graphics Graphics => Cache.Graphics;

        public Rectangle Bounds { get; }

        public AppearanceObject Appearance { get; }

        public bool Handled { get; set; }

        public void DefaultDraw()
        {
            _defaultDraw?.Invoke();
            Handled = true;
        }
    }
}
