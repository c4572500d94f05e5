/*
 * Grid view model for severity rows, supplying the Items list and the current row.
 */
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy
{
    public class SeverityTableViewModel : GridViewModel<SeverityTableItem>
    {
        public SeverityTableViewModel()
            : base(null)
        {
        }
    }
}
