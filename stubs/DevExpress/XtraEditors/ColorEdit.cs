// Stand-in for DevExpress XtraEditors ColorEdit: a colour editor (Color) whose box shows the colour (opaque: a text box takes no transparent colour); its drop-down button opens the WinForms colour dialog.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ColorEdit : PopupBaseEdit
    {
        public ColorEdit()
        {
            SetEditValueSilently(Color.Empty);
        }

        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;

        public override string EditorTypeName => "ColorEdit";

        protected override bool ParseOnTyping => false;

        public Color Color
        {
            get => EditValue is Color color ? color : EditValue is int argb ? Color.FromArgb(argb) : Color.Empty;
            set => EditValue = Properties.StoreColorAsInteger ? (object)value.ToArgb() : value;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorEdit();

        /// <summary>
        /// The WinForms colour dialog opens here, while DevExpress's ColorEdit drops down its own
        /// colour-picker popup.
        /// </summary>
        public override void ShowPopup()
        {
            if (Properties.ReadOnly)
            {
                return;
            }
            using (var dialog = new ColorDialog { Color = Color, FullOpen = Properties.ShowCustomColors })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    SetEditValue(Properties.StoreColorAsInteger ? (object)dialog.Color.ToArgb() : dialog.Color, true);
                }
            }
            Focus();
        }

        protected override object ParseText(string text)
        {
            var color = Color.FromName(text.Trim());
            return color.IsKnownColor ? color : EditValue;
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            MaskBox.BackColor = Color.IsEmpty ? SystemColors.Window : Color.FromArgb(255, Color);
            MaskBox.ForeColor = Color.IsEmpty || Color.GetBrightness() > 0.5f ? Color.Black : Color.White;
        }
    }
}
