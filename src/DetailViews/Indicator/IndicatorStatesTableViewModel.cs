/*
 * Grid view model for IndicatorStatesTableItem rows; its constructor passes a null BindingList to
 * the base.
 */
using System.ComponentModel;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    public class IndicatorStatesTableViewModel : GridViewModel<IndicatorStatesTableItem>
    {
        public IndicatorStatesTableViewModel() : base((BindingList<IndicatorStatesTableItem>)null)
        {
        }
    }
}
