// Stand-in for DevExpress Utils ToolTipItem: one text line of a SuperToolTip.
using System.Drawing;

namespace DevExpress.Utils
{
    public class ToolTipItem
    {
        public string Text { get; set; }

        public Image Image { get; set; }
    }
}
