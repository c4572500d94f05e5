// Stand-in for DevExpress XtraEditors SplitContainerControl: two panels side by side (Horizontal) or stacked, with a draggable splitter; SplitterPosition sizes the fixed panel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : Control, ISupportInitialize
    {
        private const int SplitterSize = 5;
        private int _splitterPosition = 100;
        private bool _horizontal = true;
        private SplitFixedPanel _fixedPanel = SplitFixedPanel.Panel1;
        private SplitPanelVisibility _panelVisibility = SplitPanelVisibility.Both;
        private bool _dragging;

        public SplitContainerControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Panel1 = new SplitGroupPanel();
            Panel2 = new SplitGroupPanel();
            Controls.Add(Panel1);
            Controls.Add(Panel2);
            SetStyle(ControlStyles.ResizeRedraw, true);
            Size = new Size(400, 200);
        }

        public event EventHandler SplitterPositionChanged;

        public event EventHandler SplitterMoved;

        public event SplitterCancelEventHandler SplitterMoving;

        public event EventHandler SplitGroupPanelCollapsed;

        public SplitGroupPanel Panel1 { get; }

        public SplitGroupPanel Panel2 { get; }

        public UserLookAndFeel LookAndFeel { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool Horizontal
        {
            get => _horizontal;
            set
            {
                _horizontal = value;
                PerformLayout();
            }
        }

        public SplitFixedPanel FixedPanel
        {
            get => _fixedPanel;
            set
            {
                _fixedPanel = value;
                PerformLayout();
            }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get => _panelVisibility;
            set
            {
                _panelVisibility = value;
                PerformLayout();
            }
        }

        public int SplitterPosition
        {
            get => _splitterPosition;
            set
            {
                if (_splitterPosition == value)
                {
                    return;
                }
                _splitterPosition = value;
                PerformLayout();
                SplitterPositionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool IsSplitterFixed { get; set; }

        public bool ShowCaption { get; set; }

        /// <summary>
        /// ShowSplitGlyph is only stored in this stub, because nothing paints the splitter.
        /// DevExpress draws a glyph on the splitter when it is set.
        /// </summary>
        public bool ShowSplitGlyph { get; set; }

        /// <summary>
        /// Collapsed and CollapsePanel are only stored in this stub and the layout never reads
        /// them, so no panel is hidden and SplitGroupPanelCollapsed is never raised. In DevExpress,
        /// setting Collapsed collapses the panel that CollapsePanel names.
        /// </summary>
        public bool Collapsed { get; set; }

        public SplitFixedPanel CollapsePanel { get; set; }

        public Rectangle SplitterBounds
        {
            get
            {
                if (_panelVisibility != SplitPanelVisibility.Both)
                {
                    return Rectangle.Empty;
                }
                var first = FirstPanelSize;
                return _horizontal ? new Rectangle(first, 0, SplitterSize, Height) : new Rectangle(0, first, Width, SplitterSize);
            }
        }

        public void BeginInit() => SuspendLayout();

        public void EndInit()
        {
            ResumeLayout(false);
            PerformLayout();
        }

        public SplitGroupPanel GetPanelByFixedPanel() => _fixedPanel == SplitFixedPanel.Panel2 ? Panel2 : Panel1;

        private int Extent => _horizontal ? Width : Height;

        private int FirstPanelSize
        {
            get
            {
                var available = Math.Max(0, Extent - SplitterSize);
                var size = _fixedPanel == SplitFixedPanel.Panel2 ? available - _splitterPosition : _splitterPosition;
                size = Math.Max(Panel1.MinSize, Math.Min(available - Panel2.MinSize, size));
                return Math.Max(0, Math.Min(available, size));
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Panel1 == null)
            {
                return;
            }
            Panel1.Visible = _panelVisibility != SplitPanelVisibility.Panel2;
            Panel2.Visible = _panelVisibility != SplitPanelVisibility.Panel1;
            if (_panelVisibility == SplitPanelVisibility.Panel1)
            {
                Panel1.Bounds = ClientRectangle;
                return;
            }
            if (_panelVisibility == SplitPanelVisibility.Panel2)
            {
                Panel2.Bounds = ClientRectangle;
                return;
            }
            var first = FirstPanelSize;
            if (_horizontal)
            {
                Panel1.Bounds = new Rectangle(0, 0, first, Height);
                Panel2.Bounds = new Rectangle(first + SplitterSize, 0, Math.Max(0, Width - first - SplitterSize), Height);
            }
            else
            {
                Panel1.Bounds = new Rectangle(0, 0, Width, first);
                Panel2.Bounds = new Rectangle(0, first + SplitterSize, Width, Math.Max(0, Height - first - SplitterSize));
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!IsSplitterFixed && SplitterBounds.Contains(e.Location))
            {
                Cursor = _horizontal ? Cursors.VSplit : Cursors.HSplit;
            }
            else if (!_dragging)
            {
                Cursor = Cursors.Default;
            }
            if (_dragging)
            {
                var first = _horizontal ? e.X : e.Y;
                var args = new SplitterCancelEventArgs(e.X, e.Y, first, first);
                SplitterMoving?.Invoke(this, args);
                if (args.Cancel)
                {
                    return;
                }
                var available = Math.Max(0, Extent - SplitterSize);
                SplitterPosition = _fixedPanel == SplitFixedPanel.Panel2 ? available - first : first;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _dragging = !IsSplitterFixed && e.Button == MouseButtons.Left && SplitterBounds.Contains(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_dragging)
            {
                _dragging = false;
                SplitterMoved?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
