/*
 * Grid view model typed to TreeListGridItem; the given list, or null, is passed unchanged to the
 * base.
 */
using Csc.Views.Grids;
using System.ComponentModel;

namespace Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport
{
    public class TreeListGridViewModel : GridViewModel<TreeListGridItem>
    {
        public TreeListGridViewModel(BindingList<TreeListGridItem> items = null)
        :base(items)
        {
            
        }
    }
}
