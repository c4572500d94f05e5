// Stand-in for DevExpress XtraEditors.Repository RepositoryItemCheckEdit: settings of a check editor (values for checked/unchecked/grayed, grayed state allowed).
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : BaseRepositoryItemCheckEdit
    {
        public event EventHandler CheckedChanged;

        public event EventHandler CheckStateChanged;

        public override string EditorTypeName => "CheckEdit";

        public object ValueChecked { get; set; } = true;

        public object ValueUnchecked { get; set; } = false;

        public object ValueGrayed { get; set; }

        public bool AllowGrayed { get; set; }

        public int RadioGroupIndex { get; set; } = -1;

        /// <summary>True centres the caption in the editor.</summary>
        public DevExpress.Utils.DefaultBoolean CenterCaption { get; set; } = DevExpress.Utils.DefaultBoolean.Default;

        /// <summary>The check state that an edit value stands for.</summary>
        public CheckState CheckStateFromValue(object value)
        {
            if (ValuesEqual(value, ValueChecked))
            {
                return CheckState.Checked;
            }
            if (ValuesEqual(value, ValueUnchecked))
            {
                return CheckState.Unchecked;
            }
            if (value is bool b)
            {
                return b ? CheckState.Checked : CheckState.Unchecked;
            }
            return AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
        }

        /// <summary>The edit value that a check state stands for.</summary>
        public object ValueFromCheckState(CheckState state)
        {
            switch (state)
            {
                case CheckState.Checked:
                    return ValueChecked;
                case CheckState.Indeterminate:
                    return ValueGrayed;
                default:
                    return ValueUnchecked;
            }
        }

        public override string GetDisplayText(DevExpress.Utils.FormatInfo format, object editValue)
        {
            var state = CheckStateFromValue(editValue);
            return RaiseCustomDisplayText(editValue, state == CheckState.Checked ? "Checked" : state == CheckState.Unchecked ? "Unchecked" : "Grayed");
        }

        /// <summary>
        /// This stub's Assign leaves CenterCaption uncopied, so it keeps its own value on the
        /// target; the DevExpress Assign copies all settings of the source item.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemCheckEdit source)
            {
                ValueChecked = source.ValueChecked;
                ValueUnchecked = source.ValueUnchecked;
                ValueGrayed = source.ValueGrayed;
                AllowGrayed = source.AllowGrayed;
                RadioGroupIndex = source.RadioGroupIndex;
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new CheckEdit();
            edit.Properties.Assign(this);
            return edit;
        }

        protected internal void RaiseCheckedChanged(object sender)
        {
            CheckedChanged?.Invoke(sender, EventArgs.Empty);
            CheckStateChanged?.Invoke(sender, EventArgs.Empty);
        }

        private static bool ValuesEqual(object a, object b) => Equals(a, b) || (a != null && b != null && a.ToString() == b.ToString());
    }
}
