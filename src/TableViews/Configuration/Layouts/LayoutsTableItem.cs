/*
 * Wraps either a Layout or a LayoutGroup as one table row type, so both kinds can share a single
 * grid.
 */
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.Layouts
{
    public class LayoutsTableItem : ResourceTableItem
    {
        public LayoutsTableItem(Layout layout)
            : base(resource: layout)
        {
        }

        public LayoutsTableItem(LayoutGroup layoutGroup)
            : base(resource: layoutGroup)
        {
        }
    }
}
