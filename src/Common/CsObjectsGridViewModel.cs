/*
 * Grid view model whose rows are CsTreeGridItem objects; the optional binding list is passed
 * straight to the base.
 */
using System.ComponentModel;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Common
{
	public class CsObjectsGridViewModel : GridViewModel<CsTreeGridItem>
	{
		public CsObjectsGridViewModel(BindingList<CsTreeGridItem> items = null)
			: base(items)
		{
		}
	}
}
