/*
 * A grid view model for TokenTreeGridItem rows that can start from an existing binding list.
 */
using System.ComponentModel;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Common.TokenEdit
{
	public class TokenTreeGridViewModel : GridViewModel<TokenTreeGridItem>
	{
		public TokenTreeGridViewModel(BindingList<TokenTreeGridItem> items = null) : base(items)
		{
		}
	}
}
