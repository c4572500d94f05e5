// Stand-in for DevExpress Utils.Menu IDXDropDownControl: a drop-down (popup menu) that a button or caller shows.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public interface IDXDropDownControl
    {
        bool Visible { get; }

        void Show(IDXMenuManager manager, Control control, Point pos);

        void Hide();
    }
}
