/*
 * Grid view model holding the page's Item rows and the current selection.
 */
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems
{
    public class ItemsTable : GridViewModel<Item>
    {
        public ItemsTable() : base(null)
        {

        }
    }
}
