// Stand-in for DevExpress XtraEditors DateEdit: a date editor (DateTime) with a month calendar popup; typed text is parsed.
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : PopupBaseEdit
    {
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        public override string EditorTypeName => "DateEdit";

        protected override bool ParseOnTyping => false;

        public DateTime DateTime
        {
            get => EditValue is DateTime value ? value : DateTime.MinValue;
            set => EditValue = Properties.CheckValue(value);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();

        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out var value))
            {
                return Properties.CheckValue(value);
            }
            // In this stub, text that fails to parse in the current culture quietly gives back the
            // current EditValue; DevExpress treats such text as an invalid value and raises
            // InvalidValue.
            return EditValue;
        }

        protected override Control CreatePopupControl()
        {
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (Properties.MinValue != DateTime.MinValue)
            {
                calendar.MinDate = Properties.MinValue;
            }
            if (Properties.MaxValue != DateTime.MinValue)
            {
                calendar.MaxDate = Properties.MaxValue;
            }
            if (EditValue is DateTime value)
            {
                calendar.SetDate(value);
            }
            calendar.DateSelected += (s, e) =>
            {
                var time = EditValue is DateTime current ? current.TimeOfDay : TimeSpan.Zero;
                SetEditValue(Properties.CheckValue(e.Start.Date + time), true);
                ClosePopup(PopupCloseMode.Normal);
            };
            calendar.Size = calendar.PreferredSize;
            return calendar;
        }
    }
}
