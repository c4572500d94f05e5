using System.ComponentModel;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;

namespace Csc.Views.Grids
{
    /// <summary>
    /// A tree view with a header (<c>_header</c>) above the tree (<c>_tree</c>). Its view model is
    /// an <see cref="IBaseGridViewModel"/>: the tree shows its rows (keyed by Id, nested by
    /// ParentId), the focused node is its current row and the selected nodes its selection;
    /// Search passes the text to a model that searches.
    /// </summary>
    public class TreeListView : TreeListViewBase, IInputEventPerformer
    {
        protected CscViewHeaderControl _header;
        private readonly TreeListBaseGridViewModelHandler _treeHandler;

        public TreeListView()
        {
            _tree.KeyFieldName = "Id";
            _tree.ParentFieldName = "ParentId";
            _header = new CscViewHeaderControl { Name = "_header", Dock = DockStyle.Top };
            Controls.Add(_header);
            _treeHandler = new TreeListBaseGridViewModelHandler(_tree);
        }

        /// <summary>
        /// The header's settings (for designers).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HeaderOptions HeaderOptions
        {
            get { return _header.HeaderOptions; }
        }

        /// <summary>
        /// Whether the view handles the key itself; a plain tree view has no keys of its own.
        /// </summary>
        public virtual bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return false;
        }

        public virtual void PerformOnKeyDown(KeyEventArgs e)
        {
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            if (ViewModel is IBaseGridViewModel model)
            {
                _tree.DataSource = model.ItemsSource;
                _treeHandler.ViewModel = model;
                _treeHandler.PullCurrent();
                _treeHandler.PullSelection();
            }
        }

        protected override void UnbindViewModel()
        {
            _treeHandler.ViewModel = null;
            _tree.DataSource = null;
            base.UnbindViewModel();
        }
    }
}
