// Stand-in for DevExpress XtraRichEdit.Menu RichEditPopupMenu: the context menu of a rich edit control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraRichEdit.Menu
{
    public class RichEditPopupMenu : DXPopupMenu
    {
    }
}
