/*
 * Arranges a navigation bar, a splitter and a view collection side by side, all built in the
 * constructor, with a CscNavBarManager created over the bar. One flag shows or hides the bar
 * together with its splitter. The other flag draws a line along the top of the bar area.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.NavBar;

namespace Csc.Views
{
    /// <summary>
    /// A multi-page area: a navigation bar on the left (<see cref="Navigator"/>, filled through
    /// <see cref="NavBarManager"/>) and the selected page on the right (<see cref="ViewCollection"/>).
    /// </summary>
    public class NavigatorViewsControl : CscXtraUserControl
    {
        private readonly CscNavBarControl _navigator;
        private readonly ViewCollection _viewCollection;
        private readonly CscSplitterControl _splitter;
        private bool _isNavBarVisible = true;
        private bool _isNavigatorTopBorderVisible;

        public NavigatorViewsControl()
        {
            _viewCollection = new ViewCollection { Name = "ViewCollection", Dock = DockStyle.Fill };
            _splitter = new CscSplitterControl { Name = "_splitter", Dock = DockStyle.Left };
            _navigator = new CscNavBarControl { Name = "Navigator", Dock = DockStyle.Left, Width = 200 };
            Controls.Add(_viewCollection);
            Controls.Add(_splitter);
            // Added last, the navigator is docked first and takes the left edge; the splitter sits
            // against it and the views fill the rest.
            Controls.Add(_navigator);
            NavBarManager = new CscNavBarManager(_navigator);
        }

        /// <summary>
        /// Hidden from designer serialization, so the designer writes no code for these parts,
        /// which the constructor builds.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscNavBarControl Navigator
        {
            get { return _navigator; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscNavBarManager NavBarManager { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ViewCollection ViewCollection
        {
            get { return _viewCollection; }
        }

        [DefaultValue(true)]
        public bool IsNavBarVisible
        {
            get { return _isNavBarVisible; }
            set
            {
                // The bar and the splitter hide together, leaving the views the full width.
                _isNavBarVisible = value;
                _navigator.Visible = value;
                _splitter.Visible = value;
            }
        }

        [DefaultValue(false)]
        public bool IsNavigatorTopBorderVisible
        {
            get { return _isNavigatorTopBorderVisible; }
            set
            {
                _isNavigatorTopBorderVisible = value;
                // Repaints so OnPaint draws or drops the line at once.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The line is drawn only when both flags are on, from x 0 to the navigator's width at
            // y 0, in the global line colour.
            if (!_isNavigatorTopBorderVisible || !_isNavBarVisible)
                return;
            using (var pen = new Pen(Garvanex.Controls.UiGlobals.LineColor))
            {
                e.Graphics.DrawLine(pen, 0, 0, _navigator.Width, 0);
            }
        }
    }
}
