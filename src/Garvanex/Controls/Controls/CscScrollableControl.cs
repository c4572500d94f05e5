using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A scrolling area: its content goes into <see cref="Panel"/>, which is docked inside the
    /// scroll area by <see cref="ControlDockStyle"/> (Top: the content keeps its own height and the
    /// area scrolls when it is taller; Fill: the content fills the area).
    /// </summary>
    public class CscScrollableControl : Panel
    {
        private readonly Panel _panel;
        private Control _control;
        private DockStyle _controlDockStyle = DockStyle.Top;

        public CscScrollableControl()
        {
            AutoScroll = true;
            _panel = new ContentPanel
            {
                Name = "Panel",
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Margin = new Padding(0)
            };
            Controls.Add(_panel);
        }

        /// <summary>
        /// The panel that holds the scrolled content.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel Panel
        {
            get { return _panel; }
        }

        /// <summary>
        /// The scrolled control; setting it puts it into <see cref="Panel"/>.
        /// </summary>
        [DefaultValue(null)]
        public Control Control
        {
            get { return _control; }
            set
            {
                if (_control == value)
                    return;
                if (_control != null && _control.Parent == _panel)
                    _panel.Controls.Remove(_control);
                _control = value;
                if (_control != null && _control.Parent != _panel)
                    _panel.Controls.Add(_control);
            }
        }

        /// <summary>
        /// The size the control asks for in a layout (a zero side: the content's own size).
        /// </summary>
        public System.Drawing.Size BestSize { get; set; }

        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            var content = _panel.GetPreferredSize(proposedSize);
            return new System.Drawing.Size(
                BestSize.Width > 0 ? BestSize.Width : content.Width + Padding.Horizontal,
                BestSize.Height > 0 ? BestSize.Height : content.Height + Padding.Vertical);
        }

        [DefaultValue(DockStyle.Top)]
        public DockStyle ControlDockStyle
        {
            get { return _controlDockStyle; }
            set
            {
                _controlDockStyle = value;
                _panel.Dock = value;
                _panel.AutoSize = value != DockStyle.Fill;
            }
        }

        /// <summary>
        /// The panel of the scrolled content, measured from its docked content as on .NET (Mono's
        /// panel counts no width of a part docked to its top, so content docked to the left had none).
        /// </summary>
        private sealed class ContentPanel : Panel
        {
            public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
            {
                return Layouts.DockLayout.GetPreferredSize(this);
            }
        }
    }
}
