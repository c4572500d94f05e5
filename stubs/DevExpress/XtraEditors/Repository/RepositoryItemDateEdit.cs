// Stand-in for DevExpress XtraEditors.Repository RepositoryItemDateEdit: settings of a date editor (range, calendar time settings, format).
using System;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            DisplayFormat.FormatString = "d";
            EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            EditFormat.FormatString = "d";
        }

        public override string EditorTypeName => "DateEdit";

        public DateTime MinValue { get; set; } = DateTime.MinValue;

        public DateTime MaxValue { get; set; } = DateTime.MinValue;

        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

        public bool ShowClear { get; set; } = true;

        public bool ShowToday { get; set; } = true;

        public DevExpress.Utils.DefaultBoolean CalendarTimeEditing { get; set; }

        /// <summary>Clamps the date into MinValue..MaxValue where set.</summary>
        public DateTime CheckValue(DateTime value)
        {
            if (MinValue != DateTime.MinValue && value < MinValue)
            {
                return MinValue;
            }
            if (MaxValue != DateTime.MinValue && value > MaxValue)
            {
                return MaxValue;
            }
            return value;
        }

        /// <summary>
        /// Of its own settings this stub's Assign copies only MinValue and MaxValue, leaving
        /// ShowClear, ShowToday, CalendarTimeEditing and CalendarTimeProperties as they are; the
        /// DevExpress Assign copies these too.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemDateEdit source)
            {
                MinValue = source.MinValue;
                MaxValue = source.MaxValue;
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new DateEdit();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}
