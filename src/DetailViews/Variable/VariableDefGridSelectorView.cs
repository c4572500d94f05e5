/*
 * A single-select grid that lists variable definitions in two 200-wide text columns: their token
 * under the id caption, then their name.
 */
using Garvanex.Controls.Grids.Helpers;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Variable
{
    public class VariableDefGridSelectorView : GridSelectorViewBase
    {
        public VariableDefGridSelectorView()
        {
            GridViewBinder
                .AddColumn(c => c.NewColumn<VariableDef, string>(GridColumnType.Text, Resources.IdColumn_Caption, 200, x => x.Token))
                .AddColumn(c => c.NewColumn<VariableDef, string>(GridColumnType.Text, Resources.Table_VariableNameColumn_Caption, 200, x => x.Name));

            _gridView.SingleSelect();
        }
    }
}
