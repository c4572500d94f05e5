/*
 * A selector dialog view model over an AccessControlItemsTable that sets its caption and icon, and
 * blocks OK until a suitable item is checked.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync.Selectors
{
    public sealed class AccessControlSelectorViewModel : MultipleSelectorBaseViewDialogViewModel
    {
        private readonly AccessControlItemsTable _table;

        public AccessControlSelectorViewModel(AccessControlItemsTable table) 
            : base(table)
        {
            _table = table;
            ExecutingOkCommand += CheckMultipleSelectorBaseViewDialogViewModel_ExecutingOkCommand;
            Caption = Resources.Utils_SelectAccessControl_Available_items;
            IconBitmap = (Bitmap)ImageHelper.GetImage16(ImageType.AccessControlItem);
        }

        /// <summary>
        /// Sets Cancel to stop OK when no item is fully Checked, selectable and non-virtual.
        /// Indeterminate items do not count here, unlike in GetCheckedItems, so a table holding
        /// only partly checked or virtual items still blocks OK.
        /// </summary>
        private void CheckMultipleSelectorBaseViewDialogViewModel_ExecutingOkCommand(object sender, CancelEventArgs e)
        {
            var anyChecked = _table.Items.Any(x => x.CheckState == CheckState.Checked && x.IsSelectable && !x.IsVirtual);
            e.Cancel = !anyChecked;
        }
    }
}
