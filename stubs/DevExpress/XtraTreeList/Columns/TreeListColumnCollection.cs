// Stand-in for DevExpress XtraTreeList.Columns TreeListColumnCollection: the columns of a tree list, by index, field name or name.
using System.Linq;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnCollection : System.Collections.ObjectModel.Collection<TreeListColumn>
    {
        private readonly TreeList _treeList;

        public TreeListColumnCollection(TreeList treeList)
        {
            _treeList = treeList;
        }

        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public TreeListColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(x => x.FieldName == fieldName);

        public TreeListColumn ColumnByName(string name) => this.FirstOrDefault(x => x.Name == name);

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns)
            {
                Add(column);
            }
        }

        public TreeListColumn AddField(string fieldName)
        {
            var column = new TreeListColumn { FieldName = fieldName };
            Add(column);
            return column;
        }

        public TreeListColumn AddVisible(string fieldName) => AddVisible(fieldName, fieldName);

        public TreeListColumn AddVisible(string fieldName, string caption)
        {
            var column = new TreeListColumn { FieldName = fieldName, Caption = caption };
            Add(column);
            column.Visible = true;
            return column;
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.TreeList = _treeList;
            _treeList?.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.TreeList = null;
            _treeList?.OnColumnsChanged();
        }

        protected override void SetItem(int index, TreeListColumn item)
        {
            base.SetItem(index, item);
            item.TreeList = _treeList;
            _treeList?.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                item.TreeList = null;
            }
            base.ClearItems();
            _treeList?.OnColumnsChanged();
        }
    }
}
