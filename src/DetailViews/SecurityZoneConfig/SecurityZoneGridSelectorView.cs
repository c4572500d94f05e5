/*
 * Selector grid for SecurityItemRaw rows, showing SystemId and Title columns 200 wide and allowing
 * a single row to be picked, as ExecuteSelectSystemIdCommand's single-item selector expects.
 */
using CentralServer;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.SecurityZoneConfig
{
	public class SecurityZoneGridSelectorView : GridSelectorViewBase
	{
		public SecurityZoneGridSelectorView()
		{
			GridViewBinder.AddColumn((c) => c.NewColumn<SecurityItemRaw, string>(Garvanex.Controls.Grids.Helpers.GridColumnType.WideMemoText, Properties.Resources.Door_System_Id_ColumnCaption, 200, x => x.SystemId))
			.AddColumn((c) => c.NewColumn<SecurityItemRaw, string>(Garvanex.Controls.Grids.Helpers.GridColumnType.WideMemoText, Properties.Resources.TitleColumn_Caption, 200, x => x.Title));
			_gridView.SingleSelect();
		}
	}
}
