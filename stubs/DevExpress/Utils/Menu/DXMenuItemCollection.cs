// Stand-in for DevExpress Utils.Menu DXMenuItemCollection: the items of a DX menu.
using System.Collections.Generic;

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
