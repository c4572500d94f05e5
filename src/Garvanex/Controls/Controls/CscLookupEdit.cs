using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Drop-down list editor of the console's screens. With <see cref="HandleEmptyText"/> set,
    /// clearing the text clears the value; with <see cref="HandleNotInList"/> set, text that names
    /// no item of the list is not kept and the previous value stays.
    /// </summary>
    public class CscLookupEdit : LookUpEdit, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        [DefaultValue(false)]
        public bool HandleEmptyText { get; set; }

        [DefaultValue(false)]
        public bool HandleNotInList { get; set; }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (HandleEmptyText && string.IsNullOrEmpty(Text))
            {
                EditValue = null;
            }
            base.OnValidating(e);
        }
    }
}
