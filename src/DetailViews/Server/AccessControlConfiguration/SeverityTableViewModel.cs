/*
 * Grid view model for severity rows; the null is cast so the BindingList base constructor overload
 * is chosen.
 */
using System.ComponentModel;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration
{
    public class SeverityTableViewModel : GridViewModel<SeverityTableItem>
    {
        public SeverityTableViewModel() : base((BindingList<SeverityTableItem>)null)
        {
        }
    }
}
