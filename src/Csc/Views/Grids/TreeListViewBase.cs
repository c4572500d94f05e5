using System.ComponentModel;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomTreeList;

namespace Csc.Views.Grids
{
    /// <summary>
    /// Base of the views that show their model as a tree: owns the tree (<c>_tree</c>), which fills
    /// the view.
    /// </summary>
    public class TreeListViewBase : CscXtraView, ISearchable
    {
        protected CscTreeList2 _tree;

        public TreeListViewBase()
        {
            _tree = new CscTreeList2 { Name = "_tree", Dock = DockStyle.Fill };
            Controls.Add(_tree);
        }

        /// <summary>
        /// Whether the tree's nodes expand as they are loaded.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoExpand
        {
            get { return _tree.AutoExpand; }
            set { _tree.AutoExpand = value; }
        }

        /// <summary>
        /// Passes the search text to the view model when it searches (see ISearching).
        /// </summary>
        public void Search(string criteria)
        {
            switch (ViewModel)
            {
                case ISearching searching:
                    searching.Search(criteria);
                    break;
                case ISearchable searchable:
                    searchable.Search(criteria);
                    break;
            }
        }
    }
}
