// Stand-in for DevExpress XtraEditors.Controls BaseContainerValidateEditorEventArgs: a value entered in a container's editor; a handler may reject it (Valid, ErrorText) or change it.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }

        public bool Valid { get; set; } = true;

        public string ErrorText { get; set; }
    }
}
