using System;
using System.Linq;
using Csc.Views.Grids;
using Garvanex.Controls.Grids.CustomTreeList;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// Keeps a tree and its model in step: the focused node's record is the model's current item
    /// and the selected nodes' records are its selection. Push sends the tree's state to the
    /// model, Pull shows the model's state in the tree; both happen by themselves on changes once
    /// <see cref="ViewModel"/> is set.
    /// </summary>
    public class TreeListBaseGridViewModelHandler
    {
        private readonly TreeList _tree;
        private GridModelAdapter _model;
        private bool _updating;

        public TreeListBaseGridViewModelHandler(TreeList tree)
        {
            _tree = tree ?? throw new ArgumentNullException(nameof(tree));
            _tree.FocusedNodeChanged += (s, e) => { if (!_updating) PushCurrent(); };
            _tree.SelectionChanged += (s, e) => { if (!_updating) PushSelection(); };
        }

        /// <summary>
        /// The handler of a console tree (a CscTreeList2).
        /// </summary>
        public TreeListBaseGridViewModelHandler(ICscTreeList2 tree)
            : this((TreeList)tree)
        {
        }

        public TreeListBaseGridViewModelHandler(CscTreeList2 tree)
            : this((TreeList)tree)
        {
        }

        /// <summary>
        /// The model (an <see cref="IBaseGridViewModel"/> or a table view model).
        /// </summary>
        public object ViewModel
        {
            get { return _model?.Model; }
            set
            {
                if (ReferenceEquals(_model?.Model, value))
                    return;
                _model?.RemoveCurrentChanged(ViewModel_CurrentChanged);
                _model?.RemoveSelectedItemsChanged(ViewModel_SelectedItemsChanged);
                _model = value == null ? null : new GridModelAdapter(value);
                _model?.AddCurrentChanged(ViewModel_CurrentChanged);
                _model?.AddSelectedItemsChanged(ViewModel_SelectedItemsChanged);
            }
        }

        /// <summary>The model's current item becomes the focused node.</summary>
        public void PullCurrent()
        {
            if (_model == null)
                return;
            var node = FindNode(_model.Current);
            Run(() =>
            {
                if (node != null)
                    _tree.FocusedNode = node;
            });
        }

        /// <summary>The model's selected items become the selected nodes.</summary>
        public void PullSelection()
        {
            if (_model == null)
                return;
            var nodes = _model.GetSelectedItems().Cast<object>().Select(FindNode).Where(x => x != null).ToList();
            Run(() =>
            {
                _tree.Selection.Clear();
                _tree.Selection.Add(nodes);
            });
        }

        /// <summary>The focused node's record becomes the model's current item.</summary>
        public void PushCurrent()
        {
            if (_model == null)
                return;
            var record = _tree.FocusedNode == null ? null : _tree.GetDataRecordByNode(_tree.FocusedNode);
            Run(() => _model.Current = record);
        }

        /// <summary>The selected nodes' records become the model's selection.</summary>
        public void PushSelection()
        {
            if (_model == null)
                return;
            var records = _tree.Selection.Select(x => _tree.GetDataRecordByNode(x)).Where(x => x != null).ToList();
            Run(() => _model.SetSelectedItems(records));
        }

        private TreeListNode FindNode(object record)
        {
            return record == null ? null : _tree.GetNodeList().FirstOrDefault(x => Equals(_tree.GetDataRecordByNode(x), record));
        }

        private void ViewModel_CurrentChanged(object sender, EventArgs e)
        {
            if (!_updating)
                PullCurrent();
        }

        private void ViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            if (!_updating)
                PullSelection();
        }

        private void Run(Action action)
        {
            _updating = true;
            try
            {
                action();
            }
            finally
            {
                _updating = false;
            }
        }
    }
}
