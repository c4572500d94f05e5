// Stand-in for DevExpress XtraVerticalGrid PropertySort: how a property grid orders its rows.
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid
{
    public enum PropertySort
    {
        NoSort,
        Alphabetical,
        Categorized
    }
}
