// Stand-in helper for DevExpress XtraEditors popups: an entry of a popup list (value and the text shown).

namespace DevExpress.XtraEditors
{
    public class PopupListItem
    {
        public PopupListItem(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; }

        public string Text { get; }

        public override string ToString() => Text;
    }
}
