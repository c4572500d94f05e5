/*
 * Grid selector for choosing one channel VCA counter: the constructor gives the inherited grid
 * binder an Id column and a Title column, both filterable text 200 wide, then limits the grid to a
 * single selected row.
 */
using DevExpress.XtraEditors;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Views;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.VcaCounter
{
    public class ChannelVcaCounterGridSelectorView : GridSelectorViewBase
    {
        public ChannelVcaCounterGridSelectorView()
        {
            // Whether the Id column is allowed follows the ShowIds setting, so it may be left out.
            GridViewBinder
                .AddColumn(c => c.NewColumn<CentralServer.ChannelVcaCounter, string>(Garvanex.Controls.Grids.Helpers.GridColumnType.TextWithFilter, Shell.Properties.Resources.IdColumn_Caption, 200, x => x.Id).SetAllowed(Garvanex.Shell.Properties.Settings.Default.ShowIds))
                .AddColumn(c => c.NewColumn<CentralServer.ChannelVcaCounter, string>(Garvanex.Controls.Grids.Helpers.GridColumnType.TextWithFilter, Shell.Properties.Resources.TitleColumn_Caption, 200, x => x.Title));
            _gridView.SingleSelect();
        }
    }
}
