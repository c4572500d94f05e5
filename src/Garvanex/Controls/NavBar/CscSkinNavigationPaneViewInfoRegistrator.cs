using DevExpress.XtraNavBar.ViewInfo;

namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// Draws a navigation bar as a navigation pane in the named skin.
    /// </summary>
    public class CscSkinNavigationPaneViewInfoRegistrator : BaseViewInfoRegistrator
    {
        public CscSkinNavigationPaneViewInfoRegistrator(string skinName)
        {
            SkinName = skinName;
        }

        public string SkinName { get; }

        public override string ViewName => "NavigationPane";
    }
}
