// Stand-in for DevExpress XtraGrid GridLevelTree: the root of a grid's detail levels.

namespace DevExpress.XtraGrid
{
    public class GridLevelTree : GridLevelNode
    {
    }
}
