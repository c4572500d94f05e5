// Stand-in for DevExpress Utils.Drawing GraphicsCache: wraps the Graphics a custom draw handler paints on.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public GraphicsCache(PaintEventArgs e) : this(e.Graphics)
        {
        }

        public Graphics Graphics { get; }

        public void FillRectangle(Color color, Rectangle bounds)
        {
            using (var brush = new SolidBrush(color))
            {
                Graphics.FillRectangle(brush, bounds);
            }
        }

        public void FillRectangle(Brush brush, Rectangle bounds) => Graphics.FillRectangle(brush, bounds);

        public void DrawRectangle(Pen pen, Rectangle bounds) => Graphics.DrawRectangle(pen, bounds);

        public void DrawImage(Image image, Rectangle bounds) => Graphics.DrawImage(image, bounds);

        public void DrawImage(Image image, Point location) => Graphics.DrawImage(image, location);

        public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) => Graphics.DrawString(text, font, brush, bounds, format);

        public void DrawString(string text, Font font, Color color, Rectangle bounds) => TextRenderer.DrawText(Graphics, text, font, bounds, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);

        public SizeF CalcTextSize(string text, Font font) => Graphics.MeasureString(text ?? string.Empty, font);

        public Brush GetSolidBrush(Color color) => new SolidBrush(color);

        public Pen GetPen(Color color) => new Pen(color);

        /// <summary>
        /// Dispose does nothing in this stub and GetSolidBrush and GetPen return a new object on
        /// every call, whereas DevExpress GraphicsCache caches its brushes and pens and frees them
        /// when disposed.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
