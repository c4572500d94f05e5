// Stand-in for DevExpress XtraRichEdit.Menu RichEditPopupMenu: the context menu of a rich edit control.
using DevExpress.Utils.Menu;

namespace DevExpress.XtraRichEdit.Menu
{
    public class RichEditPopupMenu : DXPopupMenu
    {
    }
}
