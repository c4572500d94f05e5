// Stand-in for DevExpress XtraGrid GridLevelNode: a detail level of a grid (relation name and view template); settings only.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public string RelationName { get; set; }

        public BaseView LevelTemplate { get; set; }

        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
}
