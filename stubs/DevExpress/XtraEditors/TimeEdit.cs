// Stand-in for DevExpress XtraEditors TimeEdit: a time editor (DateTime Time); arrows step it a minute, typed text is parsed.
using System;
using System.Globalization;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TimeEdit : BaseSpinEdit
    {
        public TimeEdit()
        {
            SetEditValueSilently(DateTime.Today);
        }

        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;

        public override string EditorTypeName => "TimeEdit";

        protected override bool ParseOnTyping => false;

        public DateTime Time
        {
            get => EditValue is DateTime time ? time : EditValue is TimeSpan span ? DateTime.Today + span : DateTime.MinValue;
            set => EditValue = value;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();

        /// <summary>
        /// Each spin always moves the time by one minute in this stub. DevExpress's TimeEdit steps
        /// the part of the time under the caret, such as hours or seconds.
        /// </summary>
        protected override void Spin(bool up) => SetEditValue(Time.AddMinutes(up ? 1 : -1), true);

        protected override object ParseText(string text)
        {
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out var value))
            {
                return Time.Date + value.TimeOfDay;
            }
            return EditValue;
        }
    }
}
