// Stand-in for DevExpress Utils.Menu SkinMenuManager: shows DX popup menus as WinForms context menus; carries its look-and-feel.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.Utils.Menu
{
    public class SkinMenuManager : IDXMenuManager
    {
        public SkinMenuManager(UserLookAndFeel lookAndFeel)
        {
            LookAndFeel = lookAndFeel;
        }

        public UserLookAndFeel LookAndFeel { get; }

        public void ShowPopupMenu(DXPopupMenu menu, Control control, Point pos) => menu.ShowMenu(control, pos);
    }
}
