// Stand-in for DevExpress XtraTreeList FilterMode: how filtering treats the parents and children of matching nodes.

namespace DevExpress.XtraTreeList
{
    public enum FilterMode
    {
        Default,
        Standard,
        Smart,
        Extended,
        ParentBranch,
        EntireBranch,
        Matches
    }
}
