// Stand-in for DevExpress Utils.Menu IDXMenuManager: what shows a DX popup menu over a control.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager
    {
        void ShowPopupMenu(DXPopupMenu menu, Control control, Point pos);
    }
}
