// Stand-in for DevExpress XtraEditors.Repository RepositoryItemSpinEdit: settings of a numeric spin editor (range, increment, whole or decimal values).
using System;
using System.Linq;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit()
        {
            Buttons.AddStandard(new EditorButton(ButtonPredefines.SpinUp));
            Buttons.AddStandard(new EditorButton(ButtonPredefines.SpinDown));
        }

        public override string EditorTypeName => "SpinEdit";

        public decimal MinValue { get; set; }

        public decimal MaxValue { get; set; }

        public decimal Increment { get; set; } = 1;

        public bool IsFloatValue { get; set; } = true;

        public bool AllowNullInputValue { get; set; }

        /// <summary>Clamps to MinValue..MaxValue (when a range is set) and drops decimals unless IsFloatValue.</summary>
        public decimal CheckValue(decimal value)
        {
            if (!IsFloatValue)
            {
                value = decimal.Round(value);
            }
            if (MinValue != 0 || MaxValue != 0)
            {
                value = Math.Max(MinValue, Math.Min(MaxValue, value));
            }
            return value;
        }

        /// <summary>
        /// This stub's Assign skips AllowNullInputValue, which the DevExpress Assign copies.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemSpinEdit source)
            {
                MinValue = source.MinValue;
                MaxValue = source.MaxValue;
                Increment = source.Increment;
                IsFloatValue = source.IsFloatValue;
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new SpinEdit();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}
