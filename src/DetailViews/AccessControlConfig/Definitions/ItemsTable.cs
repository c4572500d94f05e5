/*
 * Grid model for Item rows; action rows read parameter titles from it.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions
{
	public class ItemsTable : GridViewModel<Item>
	{
		public ItemsTable()
			: base(null)
		{
		}
	}
}
