// Stand-in for DevExpress XtraEditors TimeSpanEdit: a duration editor (TimeSpan); typed text is read by the mask, arrows step a minute.
using System;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TimeSpanEdit : BaseSpinEdit
    {
        public TimeSpanEdit()
        {
            SetEditValueSilently(TimeSpan.Zero);
        }

        public new RepositoryItemTimeSpanEdit Properties => (RepositoryItemTimeSpanEdit)base.Properties;

        public override string EditorTypeName => "TimeSpanEdit";

        protected override bool ParseOnTyping => false;

        public TimeSpan TimeSpan
        {
            get => EditValue is TimeSpan span ? span : TimeSpan.Zero;
            set => EditValue = Properties.CheckValue(value);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeSpanEdit();

        protected override bool CheckMask() => string.IsNullOrWhiteSpace(MaskBox.Text) || Properties.ParseTimeSpan(MaskBox.Text).HasValue;

        /// <summary>
        /// Each spin always moves the duration by one minute in this stub. DevExpress's
        /// TimeSpanEdit steps the part of the value under the caret.
        /// </summary>
        protected override void Spin(bool up) => SetEditValue(Properties.CheckValue(TimeSpan + TimeSpan.FromMinutes(up ? 1 : -1)), true);

        protected override object ParseText(string text)
        {
            var value = Properties.ParseTimeSpan(text);
            return value.HasValue ? Properties.CheckValue(value.Value) : (object)null;
        }
    }
}
