using System.ComponentModel;
using Garvanex.Controls.Controls.XtraInternalMRUEditFormWrapper;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Text editor that offers the texts entered before.
    /// </summary>
    public class CscMRUEdit : DevExpress.XtraEditors.MRUEdit, ICscControl
    {
        public CscMRUEdit()
        {
            base.RemovedMRUItem += OnEditorRemovedMRUItem;
        }

        /// <summary>
        /// Raised after an entry has left the drop-down list.
        /// </summary>
        public new event RemovedMRUItemEventHandler RemovedMRUItem;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        private void OnEditorRemovedMRUItem(object sender, DevExpress.XtraEditors.Controls.RemovedMRUItemEventArgs e)
        {
            RemovedMRUItem?.Invoke(this, new RemovedMRUItemEventArgs(e.Item));
        }
    }
}
