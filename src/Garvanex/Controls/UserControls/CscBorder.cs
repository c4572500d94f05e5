/*
 * Hosts a fill-docked Panel and draws one-pixel lines on the sides chosen by the Borders flags.
 * UpdatePadding reserves one pixel of padding on each drawn side, so the docked panel stops short
 * of the lines instead of covering them. The Borders setter therefore both re-pads and repaints.
 * The colour comes from the appearance's border colour, or UiGlobals.LineColor when that is empty.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A frame around <see cref="Panel"/> that draws a line on the chosen sides
    /// (<see cref="Borders"/>) in the border colour of its appearance.
    /// </summary>
    public class CscBorder : CscXtraUserControl
    {
        private readonly Panel _panel;
        private Borders _borders = Borders.All;

        public CscBorder()
        {
            // The panel is created and added here and exposed read-only, so callers fill it rather
            // than replace it.
            _panel = new Panel { Name = "Panel", Dock = DockStyle.Fill };
            Controls.Add(_panel);
            UpdatePadding();
        }

        /// <summary>
        /// Content serialization lets the designer write the panel's own settings and children
        /// instead of a new instance.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel Panel
        {
            get { return _panel; }
        }

        [DefaultValue(Borders.All)]
        public Borders Borders
        {
            get { return _borders; }
            set
            {
                _borders = value;
                UpdatePadding();
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var color = Appearance.BorderColor.IsEmpty ? UiGlobals.LineColor : Appearance.BorderColor;
            using (var pen = new Pen(color))
            {
                // Pixels run from 0 to Width - 1, so the right and bottom lines are drawn one
                // pixel inside the size to stay visible.
                int right = Width - 1, bottom = Height - 1;
                // Each side is tested on its own flag, so any combination works; with no flag set
                // nothing is drawn and the padding is zero on every side.
                if ((_borders & Borders.Left) != 0)
                    e.Graphics.DrawLine(pen, 0, 0, 0, bottom);
                if ((_borders & Borders.Top) != 0)
                    e.Graphics.DrawLine(pen, 0, 0, right, 0);
                if ((_borders & Borders.Right) != 0)
                    e.Graphics.DrawLine(pen, right, 0, right, bottom);
                if ((_borders & Borders.Bottom) != 0)
                    e.Graphics.DrawLine(pen, 0, bottom, right, bottom);
            }
        }

        private void UpdatePadding()
        {
            Padding = new Padding(
                (_borders & Borders.Left) != 0 ? 1 : 0,
                (_borders & Borders.Top) != 0 ? 1 : 0,
                (_borders & Borders.Right) != 0 ? 1 : 0,
                (_borders & Borders.Bottom) != 0 ? 1 : 0);
        }
    }
}
