// Stand-in for DevExpress XtraGrid's embedded record navigator: the stand-in shows none; it keeps the layout the
// designer gives it.

using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    public class GridControlNavigator
    {
        public Padding Margin { get; set; }
    }
}
