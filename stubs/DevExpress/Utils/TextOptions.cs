// Stand-in for DevExpress Utils TextOptions: alignment, wrapping and trimming of an appearance's text.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        public VertAlignment VAlignment { get; set; }

        public WordWrap WordWrap { get; set; }

        public Trimming Trimming { get; set; }

        public HKeyPrefix HotkeyPrefix { get; set; }

        public void Assign(TextOptions options)
        {
            HAlignment = options.HAlignment;
            VAlignment = options.VAlignment;
            WordWrap = options.WordWrap;
            Trimming = options.Trimming;
            HotkeyPrefix = options.HotkeyPrefix;
        }

        public TextFormatFlags GetTextFormatFlags()
        {
            // NoPrefix is set whatever HotkeyPrefix holds, so an ampersand is drawn literally,
            // whereas DevExpress applies HotkeyPrefix when drawing text.
            var flags = TextFormatFlags.NoPrefix;
            flags |= HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter
                : HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= VAlignment == VertAlignment.Top ? TextFormatFlags.Top
                : VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            flags |= WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            if (Trimming == Trimming.EllipsisCharacter || Trimming == Trimming.EllipsisWord || Trimming == Trimming.Default)
            {
                flags |= TextFormatFlags.EndEllipsis;
            }
            else if (Trimming == Trimming.EllipsisPath)
            {
                flags |= TextFormatFlags.PathEllipsis;
            }
            return flags;
        }
    }
}
