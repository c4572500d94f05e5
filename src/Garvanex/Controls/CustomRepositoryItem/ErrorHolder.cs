using System.ComponentModel;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.CustomRepositoryItem
{
    /// <summary>
    /// A small read-only editor that holds a value only to show the validation error of a part of
    /// a screen that has no editor of its own (a list, a tree, a group of boxes).
    /// </summary>
    public class ErrorHolder : TextEdit, ICscControl
    {
        public ErrorHolder()
        {
            TabStop = false;
            Properties.ReadOnly = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();
    }
}
