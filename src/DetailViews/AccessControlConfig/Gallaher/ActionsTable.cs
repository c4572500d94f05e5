/*
 * Grid view model holding ActionGridItem rows; it passes the optional list, null by default, to
 * its base.
 */
using System.ComponentModel;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
    public class ActionsTable : BaseGridViewModel<ActionGridItem>
    {
        public ActionsTable(BindingList<ActionGridItem> items = null) : base(items)
        {
        }
    }
}
