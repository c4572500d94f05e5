// Stand-in for DevExpress Utils.Menu MenuViewType: how a popup menu is shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public enum MenuViewType
    {
        Menu,
        Toolbar,
        RibbonMiniToolbar
    }
}
