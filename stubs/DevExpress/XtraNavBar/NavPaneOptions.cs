// Stand-in for DevExpress XtraNavBar NavPaneOptions: settings of the navigation pane style (width, buttons, splitter).

namespace DevExpress.XtraNavBar
{
    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; } = 200;

        public bool ShowExpandButton { get; set; } = true;

        public bool ShowOverflowButton { get; set; } = true;

        public bool ShowOverflowPanel { get; set; } = true;

        public bool ShowSplitter { get; set; } = true;

        public bool ShowGroupImageInHeader { get; set; }

        public NavPaneState NavPaneState { get; set; }
    }
}
