// Stand-in for DevExpress XtraEditors.Repository RepositoryItemColorEdit: settings of a colour editor; shows a colour as its name or ARGB.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "ColorEdit";

        public HorzAlignment ColorAlignment { get; set; }

        public bool ShowCustomColors { get; set; } = true;

        public bool ShowSystemColors { get; set; } = true;

        public bool ShowWebColors { get; set; } = true;

        public bool StoreColorAsInteger { get; set; }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue is Color color)
            {
                var text = color.IsEmpty ? NullText : color.IsNamedColor ? color.Name : string.Format("{0}, {1}, {2}, {3}", color.A, color.R, color.G, color.B);
                return RaiseCustomDisplayText(editValue, text);
            }
            return base.GetDisplayText(format, editValue);
        }

        /// <summary>
        /// This stub adds no Assign override for the colour settings; the DevExpress class's Assign
        /// copies them.
        /// </summary>
        public override BaseEdit CreateEditor()
        {
            var edit = new ColorEdit();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}
