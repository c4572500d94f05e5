// Stand-in for DevExpress Utils.Drawing CheckObjectInfoArgs: state of a check box being painted (check state and object state).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    public class CheckObjectInfoArgs
    {
        public CheckState CheckState { get; set; }

        public ObjectState State { get; set; }

        public Rectangle Bounds { get; set; }
    }
}
