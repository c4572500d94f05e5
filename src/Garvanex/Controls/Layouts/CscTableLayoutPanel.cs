using System.ComponentModel;
using System.Linq;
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
        private TableLayoutSettings _resourceSettings;

        public CscTableLayoutPanel()
        {
            DoubleBuffered = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        /// <summary>
        /// The column and row styles and the children's cells that the designer keeps in a view's
        /// resources; Mono's table takes no settings read from resources, so the styles are copied
        /// into this table's own and the cells are given to the children (named there) at the first
        /// layout, after the designer code has added them.
        /// </summary>
        [Localizable(true)]
        public new TableLayoutSettings LayoutSettings
        {
            get { return base.LayoutSettings; }
            set
            {
                ColumnStyles.Clear();
                foreach (ColumnStyle style in value.ColumnStyles)
                    ColumnStyles.Add(new ColumnStyle(style.SizeType, style.Width));
                RowStyles.Clear();
                foreach (RowStyle style in value.RowStyles)
                    RowStyles.Add(new RowStyle(style.SizeType, style.Height));
                ColumnCount = System.Math.Max(ColumnCount, ColumnStyles.Count);
                RowCount = System.Math.Max(RowCount, RowStyles.Count);
                _resourceSettings = value;
            }
        }

        /// <summary>
        /// Mono gives a percent column a share of the offered width only, so with no width offered
        /// the table would prefer none for it: it is then measured at the width its columns'
        /// contents need, as on .NET.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (proposedSize.Width > 0 || !ColumnStyles.Cast<ColumnStyle>().Any(x => x.SizeType == SizeType.Percent))
                return base.GetPreferredSize(proposedSize);
            var widths = new int[ColumnCount];
            for (int i = 0; i < widths.Length && i < ColumnStyles.Count; i++)
            {
                if (ColumnStyles[i].SizeType == SizeType.Absolute)
                    widths[i] = (int)ColumnStyles[i].Width;
            }
            foreach (Control control in Controls)
            {
                var column = GetColumn(control);
                if ((control.Visible || !Visible) && column >= 0 && column < widths.Length && GetColumnSpan(control) == 1 && (column >= ColumnStyles.Count || ColumnStyles[column].SizeType != SizeType.Absolute))
                    widths[column] = System.Math.Max(widths[column], control.GetPreferredSize(Size.Empty).Width + control.Margin.Horizontal);
            }
            return base.GetPreferredSize(new Size(widths.Sum() + Padding.Horizontal, proposedSize.Height));
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (_resourceSettings != null)
            {
                foreach (Control control in Controls)
                {
                    var position = _resourceSettings.GetCellPosition(control);
                    if (position.Column < 0 || position.Row < 0)
                        continue;
                    SetCellPosition(control, position);
                    SetColumnSpan(control, _resourceSettings.GetColumnSpan(control));
                    SetRowSpan(control, _resourceSettings.GetRowSpan(control));
                }
                _resourceSettings = null;
            }
            base.OnLayout(levent);
        }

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
        /// A Resize handler for a table layout: the column <paramref name="columnIndex"/> gets the
        /// width the other columns leave, kept between <paramref name="minWidth"/> and
        /// <paramref name="maxWidth"/>.
        /// </summary>
        public static System.EventHandler CreateColumnMinMaxWidthHandler(int columnIndex, int minWidth, int maxWidth)
        {
            return (sender, e) =>
            {
                if (!(sender is TableLayoutPanel table) || columnIndex < 0 || columnIndex >= table.ColumnStyles.Count)
                {
                    return;
                }

                var widths = table.GetColumnWidths();
                var others = 0;
                for (var i = 0; i < widths.Length; i++)
                {
                    if (i != columnIndex)
                    {
                        others += widths[i];
                    }
                }

                var width = System.Math.Max(minWidth, System.Math.Min(maxWidth, table.ClientSize.Width - table.Padding.Horizontal - others));
                var style = table.ColumnStyles[columnIndex];
                if (style.SizeType != SizeType.Absolute || (int)style.Width != width)
                {
                    style.SizeType = SizeType.Absolute;
                    style.Width = width;
                }
            };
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
        /// Holds the layout until the returned object is disposed, then lays out once when
        /// <paramref name="performLayout"/> is true.
        /// </summary>
        public System.IDisposable NoLayout(bool performLayout)
        {
            SuspendLayout();
            return new Resume(() => ResumeLayout(performLayout));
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

        /// <summary>
        /// A Resize handler for a table that keeps column <paramref name="column"/> between
        /// <paramref name="minWidth"/> and <paramref name="maxWidth"/> pixels: while the width its
        /// style (<paramref name="sizeType"/>, <paramref name="size"/>) would give lies within the
        /// limits, the column keeps that style; outside them it is fixed at the limit. When
        /// <paramref name="fillWhenMax"/> is set and the column is held at its maximum, column
        /// <paramref name="fillColumn"/> takes the rest of the width (its own style comes back when
        /// the column is released).
        /// </summary>
        public static System.EventHandler CreateColumnMinMaxWidthHandler(int column, float minWidth, float maxWidth,
            SizeType sizeType = SizeType.Percent, float size = 100f, int fillColumn = -1, bool fillWhenMax = false)
        {
            ColumnStyle fillStyle = null;
            return (sender, e) =>
            {
                var table = sender as TableLayoutPanel;
                if (table == null || column < 0 || column >= table.ColumnStyles.Count)
                    return;
                var widths = table.GetColumnWidths();
                var others = 0;
                for (var i = 0; i < widths.Length; i++)
                {
                    if (i != column && (!fillWhenMax || i != fillColumn))
                        others += widths[i];
                }
                var available = table.ClientSize.Width - table.Padding.Horizontal - others;
                var wanted = sizeType == SizeType.Percent ? available * size / 100f
                    : sizeType == SizeType.Absolute ? size
                    : column < widths.Length ? widths[column] : available;
                var style = table.ColumnStyles[column];
                var hasFill = fillWhenMax && fillColumn >= 0 && fillColumn < table.ColumnStyles.Count && fillColumn != column;
                table.SuspendLayout();
                if (wanted < minWidth)
                {
                    SetStyle(style, SizeType.Absolute, minWidth);
                }
                else if (wanted > maxWidth)
                {
                    SetStyle(style, SizeType.Absolute, maxWidth);
                    if (hasFill)
                    {
                        var fill = table.ColumnStyles[fillColumn];
                        if (fillStyle == null)
                            fillStyle = new ColumnStyle(fill.SizeType, fill.Width);
                        SetStyle(fill, SizeType.Percent, 100f);
                    }
                }
                else
                {
                    SetStyle(style, sizeType, size);
                }
                if (hasFill && fillStyle != null && !(wanted > maxWidth))
                {
                    SetStyle(table.ColumnStyles[fillColumn], fillStyle.SizeType, fillStyle.Width);
                    fillStyle = null;
                }
                table.ResumeLayout(true);
            };
        }

        private static void SetStyle(ColumnStyle style, SizeType sizeType, float width)
        {
            if (style.SizeType != sizeType)
                style.SizeType = sizeType;
            if (style.Width != width)
                style.Width = width;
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
