// Stand-in for DevExpress XtraGrid.Columns GridColumnCollection: the columns of a view, by index, field name or name.
using System;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : System.Collections.ObjectModel.Collection<GridColumn>
    {
        private readonly ColumnView _view;

        public GridColumnCollection(ColumnView view)
        {
            _view = view;
        }

        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(x => x.FieldName == fieldName);

        public GridColumn ColumnByName(string name) => this.FirstOrDefault(x => x.Name == name);

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns)
            {
                Add(column);
            }
        }

        public GridColumn AddField(string fieldName)
        {
            var column = new GridColumn { FieldName = fieldName };
            Add(column);
            return column;
        }

        public GridColumn AddVisible(string fieldName) => AddVisible(fieldName, fieldName);

        public GridColumn AddVisible(string fieldName, string caption)
        {
            var column = new GridColumn { FieldName = fieldName, Caption = caption };
            Add(column);
            column.Visible = true;
            return column;
        }

        public void Move(int oldIndex, int newIndex)
        {
            var column = this[oldIndex];
            RemoveAt(oldIndex);
            Insert(Math.Min(newIndex, Count), column);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = _view;
            _view?.OnColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.View = null;
            _view?.OnColumnsChanged();
        }

        protected override void SetItem(int index, GridColumn item)
        {
            base.SetItem(index, item);
            item.View = _view;
            _view?.OnColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                item.View = null;
            }
            base.ClearItems();
            _view?.OnColumnsChanged();
        }
    }
}
