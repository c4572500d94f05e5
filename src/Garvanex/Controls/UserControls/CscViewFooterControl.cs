using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// The footer of a view: a line on top and, right-aligned below it, the command buttons that
    /// designers put into <see cref="Panel"/>.
    /// </summary>
    public class CscViewFooterControl : CscXtraUserControl
    {
        private readonly CscFlowLayoutPanel _panel;

        public CscViewFooterControl()
        {
            _panel = new CscFlowLayoutPanel
            {
                Name = "Panel",
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.RightToLeft,
                WrapContents = false
            };
            Controls.Add(_panel);
            Padding = new Padding(0, 1, 0, 0);
            Height = 40;
        }

        /// <summary>
        /// The area of the command buttons, filled right to left.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscFlowLayoutPanel Panel
        {
            get { return _panel; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(UiGlobals.LineColor))
            {
                e.Graphics.DrawLine(pen, 0, 0, Width, 0);
            }
        }
    }
}
