/*
 * Grid selector for the SecurityItemRaw rows offered by the system id command. It shows SystemId
 * and Title in two 200-wide text columns, and only one row can be selected at a time.
 */
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.SecurityPartitionConfig
{
    public class SecurityPartitionGridSelectorView : GridSelectorViewBase
    {
        public SecurityPartitionGridSelectorView()
        {
            GridViewBinder
                .AddColumn(c => c.NewColumn<SecurityItemRaw, string>(GridColumnType.Text, Properties.Resources.Door_System_Id_ColumnCaption, 200, x => x.SystemId, null))
                .AddColumn(c => c.NewColumn<SecurityItemRaw, string>(GridColumnType.Text, Properties.Resources.TitleColumn_Caption, 200, x => x.Title, null));

            _gridView.SingleSelect();
        }
    }
}
