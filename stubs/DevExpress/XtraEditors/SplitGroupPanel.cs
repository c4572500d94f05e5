// Stand-in for DevExpress XtraEditors SplitGroupPanel: one of the two panels of a split container, with its minimum size.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitGroupPanel : GroupControl
    {
        public SplitGroupPanel()
        {
            ShowCaption = false;
            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }

        public int MinSize { get; set; }
    }
}
