// Stand-in for DevExpress XtraGrid GridLevelNodeCollection: the child levels of a grid level.

namespace DevExpress.XtraGrid
{
    public class GridLevelNodeCollection : System.Collections.ObjectModel.Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (var node in nodes)
            {
                Add(node);
            }
        }
    }
}
