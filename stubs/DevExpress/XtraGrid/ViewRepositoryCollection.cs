// Stand-in for DevExpress XtraGrid ViewRepositoryCollection: the views a grid control owns.
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : System.Collections.ObjectModel.Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (var view in views)
            {
                if (!Contains(view))
                {
                    Add(view);
                }
            }
        }
    }
}
