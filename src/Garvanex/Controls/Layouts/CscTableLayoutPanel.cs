using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Layouts
{
    /// <summary>
    /// Table layout of the console's screens. Can draw lines between its rows and columns
    /// (DrawLines), and around the table (DrawOuterLines), in LineColor and LineWidth.
    /// </summary>
    public class CscTableLayoutPanel : TableLayoutPanel, ICscControl
    {
        private Color _lineColor = Color.Empty;
        private float _lineWidth;
        private bool _drawLines;
        private bool _drawOuterLines;

        public CscTableLayoutPanel()
        {
            DoubleBuffered = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; Invalidate(); }
        }

        public float LineWidth
        {
            get { return _lineWidth; }
            set { _lineWidth = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool DrawLines
        {
            get { return _drawLines; }
            set { _drawLines = value; Invalidate(); }
        }

        [DefaultValue(false)]
        public bool DrawOuterLines
        {
            get { return _drawOuterLines; }
            set { _drawOuterLines = value; Invalidate(); }
        }

        /// <summary>
        /// Holds the layout until the returned object is disposed, then lays out once.
        /// </summary>
        public System.IDisposable NoLayout()
        {
            SuspendLayout();
            return new Resume(() => ResumeLayout(true));
        }

        /// <summary>
        /// Holds the layout and the drawing until the returned object is disposed, then lays out
        /// and redraws once.
        /// </summary>
        public System.IDisposable NoRedraw()
        {
            SuspendLayout();
            return new Resume(() =>
            {
                ResumeLayout(true);
                Invalidate(true);
            });
        }

        private sealed class Resume : System.IDisposable
        {
            private System.Action _resume;

            public Resume(System.Action resume)
            {
                _resume = resume;
            }

            public void Dispose()
            {
                _resume?.Invoke();
                _resume = null;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!_drawLines && !_drawOuterLines)
                return;

            var color = _lineColor.IsEmpty ? UiGlobals.LineColor : _lineColor;
            using (var pen = new Pen(color, _lineWidth <= 0 ? 1F : _lineWidth))
            {
                var area = DisplayRectangle;
                if (_drawLines)
                {
                    int x = area.Left;
                    int[] widths = GetColumnWidths();
                    for (int i = 0; i < widths.Length - 1; i++)
                    {
                        x += widths[i];
                        e.Graphics.DrawLine(pen, x, area.Top, x, area.Bottom);
                    }
                    int y = area.Top;
                    int[] heights = GetRowHeights();
                    for (int i = 0; i < heights.Length - 1; i++)
                    {
                        y += heights[i];
                        e.Graphics.DrawLine(pen, area.Left, y, area.Right, y);
                    }
                }
                if (_drawOuterLines)
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
