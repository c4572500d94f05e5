/*
 * Wraps one CscDateTimeEdit as the captioned wrapper's content and forwards its date visibility,
 * so the date part can be hidden through this outer control.
 */
using System.ComponentModel;
using Garvanex.Controls.BaseUserControls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A captioned date and time field.
    /// </summary>
    public class CscDateTime1 : EditorWrapper
    {
        private readonly CscDateTimeEdit _dateTimeEdit;

        public CscDateTime1()
        {
            _dateTimeEdit = new CscDateTimeEdit { Name = "DateTimeEdit" };
            Content = _dateTimeEdit;
        }

        /// <summary>
        /// Content serialization lets the designer store the inner editor's settings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscDateTimeEdit DateTimeEdit
        {
            get { return _dateTimeEdit; }
        }

        [DefaultValue(true)]
        public bool IsDateVisible
        {
            get { return _dateTimeEdit.IsDateVisible; }
            set { _dateTimeEdit.IsDateVisible = value; }
        }
    }
}
