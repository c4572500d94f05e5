/*
 * Grid selector that lists access control items in a single Name column and lets only one row be
 * selected.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
	using Garvanex.Controls.Grids.Helpers;
	using Garvanex.Shell.Properties;
	using Garvanex.Shell.Views.Common;

	public class AccessControlItemSelectorView : GridSelectorViewBase
	{
		public AccessControlItemSelectorView()
		{
			GridViewBinder.AddColumn( c => c.NewColumn<AccessControlItem, string>( GridColumnType.Text, Resources.TableColumn_Name, 200, x => x.Name));
			_gridView.SingleSelect();
		}
	}
}
