/*
 * A grid view model of access control tree items that keeps each item's check state and can list
 * the items that are not unchecked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Csc.Views.Grids;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync.Selectors
{
    public class AccessControlItemsTable : BaseGridViewModel<AccessControlTreeGridItem>, ICheckStateHandler
    {
        public AccessControlItemsTable()
            : base(null)
        {
        }

        /// <summary>
        /// The id is used as an index into Items. Update runs only when the state actually changes,
        /// so setting the same state again does nothing.
        /// </summary>
        public void SetCheckState(int id, CheckState checkState)
        {
            var item = Items[id];
            if (!Equals(item.CheckState, checkState))
            {
                item.CheckState = checkState;
                Update();
            }
        }

        public CheckState GetCheckState(int id)
        {
            return Items[id].CheckState;
        }

        /// <summary>
        /// Indeterminate items count as checked here, because only Unchecked is left out.
        /// </summary>
        public IList<AccessControlTreeGridItem> GetCheckedItems()
        {
            return Items.Where(x => x.CheckState != CheckState.Unchecked).ToList();
        }
    }
}
