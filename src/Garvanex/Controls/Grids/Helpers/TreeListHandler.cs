using DevExpress.XtraTreeList;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// Keeps a tree and its model in step (see <see cref="TreeListBaseGridViewModelHandler"/>); the
    /// model is set as <see cref="DataSource"/>.
    /// </summary>
    public class TreeListHandler : TreeListBaseGridViewModelHandler
    {
        public TreeListHandler(TreeList tree) : base(tree)
        {
        }

        public object DataSource
        {
            get { return ViewModel; }
            set { ViewModel = value; }
        }
    }
}
