using System;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.CustomRepositoryItem.Generic
{
    /// <summary>
    /// A property grid cell editor that is a user control of type <typeparamref name="TEditor"/>:
    /// <see cref="CreateEditorControl"/> makes one, which edits the cell's value through
    /// <see cref="IEditValue"/>.
    /// </summary>
    public class CustomRepositoryItem<TEditor> : RepositoryItem where TEditor : System.Windows.Forms.Control, IEditValue, new()
    {
        /// <summary>
        /// A new editor control, showing <paramref name="value"/>; <paramref name="valueChanged"/> is
        /// called with each value the user gives.
        /// </summary>
        public TEditor CreateEditorControl(object value = null, Action<object> valueChanged = null)
        {
            var editor = new TEditor { EditValue = value };
            if (valueChanged != null)
                editor.EditValueChanged += (s, e) => valueChanged(editor.EditValue);
            return editor;
        }
    }
}
