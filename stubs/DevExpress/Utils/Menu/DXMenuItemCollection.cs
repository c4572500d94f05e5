// Stand-in for DevExpress Utils.Menu DXMenuItemCollection: the items of a DX menu.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItemCollection : System.Collections.ObjectModel.Collection<DXMenuItem>
    {
        public void AddRange(IEnumerable<DXMenuItem> items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }
}
