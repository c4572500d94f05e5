// Stand-in for DevExpress XtraEditors SpinEdit: a numeric editor (decimal Value) stepping by Increment within MinValue..MaxValue.
using System;
using System.Globalization;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : BaseSpinEdit
    {
        public SpinEdit()
        {
            SetEditValueSilently(0m);
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public override string EditorTypeName => "SpinEdit";

        protected override bool ParseOnTyping => false;

        public decimal Value
        {
            get => ToDecimal(EditValue);
            set => EditValue = Properties.CheckValue(value);
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();

        protected override void Spin(bool up) => SetEditValue(Properties.CheckValue(Value + (up ? Properties.Increment : -Properties.Increment)), true);

        protected override object ParseText(string text)
        {
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var value))
            {
                return Properties.CheckValue(value);
            }
            return string.IsNullOrWhiteSpace(text) && Properties.AllowNullInputValue ? null : (object)Value;
        }

        private static decimal ToDecimal(object value)
        {
            if (value == null || value is DBNull)
            {
                return 0m;
            }
            try
            {
                return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return 0m;
            }
        }
    }
}
