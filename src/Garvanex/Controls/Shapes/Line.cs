/*
 * Draws a solid horizontal or vertical bar, LineWidth pixels thick, that spans the whole client
 * area in one direction and is centred in the other. Changing width or orientation both repaints
 * and re-runs layout, since GetPreferredSize derives the control's thickness from them; a colour
 * change only repaints. An empty LineColor falls back to UiGlobals.LineColor at paint time, so the
 * shared colour is read afresh on each paint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Editors;
using Orientation = Garvanex.Controls.Editors.Orientation;

namespace Garvanex.Controls.Shapes
{
    /// <summary>
    /// A line shape, horizontal or vertical, LineWidth pixels thick, centred in the control.
    /// </summary>
    public class Line : Control
    {
        private int _lineWidth = 1;
        private Orientation _orientation = Orientation.Horizontal;
        private Color _lineColor = Color.Empty;

        public Line()
        {
            // ResizeRedraw repaints on every resize because the bar's position depends on the
            // client size. Double buffering avoids flicker, and a transparent back colour is
            // allowed so the line can sit over other content.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            // The line takes no keyboard focus.
            TabStop = false;
        }

        [DefaultValue(1)]
        public int LineWidth
        {
            get { return _lineWidth; }
            set { _lineWidth = value; Invalidate(); PerformLayout(); }
        }

        [DefaultValue(Orientation.Horizontal)]
        public Orientation Orientation
        {
            get { return _orientation; }
            set { _orientation = value; Invalidate(); PerformLayout(); }
        }

        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; Invalidate(); }
        }

        /// <summary>
        /// Exposes the base class's protected auto-size mode so it can be set in the designer.
        /// </summary>
        [DefaultValue(AutoSizeMode.GrowOnly)]
        public AutoSizeMode AutoSizeMode
        {
            get { return GetAutoSizeMode(); }
            set { SetAutoSizeMode(value); }
        }

        /// <summary>
        /// Keeps the current length and sizes only the thickness; proposedSize is not used. A
        /// horizontal line of width 2 with 3 pixels of padding top and bottom prefers Width by 8; a
        /// vertical one uses the left and right padding instead.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int thickness = _lineWidth + Padding.Vertical;
            return _orientation == Orientation.Horizontal
                ? new Size(Width, thickness)
                : new Size(_lineWidth + Padding.Horizontal, Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Zero or negative widths draw nothing.
            if (_lineWidth <= 0)
                return;
            var color = _lineColor.IsEmpty ? UiGlobals.LineColor : _lineColor;
            using (var brush = new SolidBrush(color))
            {
                var area = ClientRectangle;
                // Integer division centres the bar and rounds down: a height of 7 with a width of
                // 2 starts at row 2, leaving 3 rows below. If the bar is thicker than the area,
                // the offset goes negative and the overflow falls outside the client area.
                if (_orientation == Orientation.Horizontal)
                    e.Graphics.FillRectangle(brush, area.Left, area.Top + (area.Height - _lineWidth) / 2, area.Width, _lineWidth);
                else
                    e.Graphics.FillRectangle(brush, area.Left + (area.Width - _lineWidth) / 2, area.Top, _lineWidth, area.Height);
            }
        }
    }
}
