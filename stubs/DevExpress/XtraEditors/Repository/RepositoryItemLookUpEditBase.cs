// Stand-in for DevExpress XtraEditors.Repository RepositoryItemLookUpEditBase: a lookup editor's data source rows, display and value members; maps values to rows and display text.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object _dataSource;
        private string _displayMember = string.Empty;
        private string _valueMember = string.Empty;

        public event ProcessNewValueEventHandler ProcessNewValue;

        public event EventHandler DataSourceChanged;

        public object DataSource
        {
            get => _dataSource;
            set
            {
                if (_dataSource is IBindingList oldList)
                {
                    oldList.ListChanged -= OnListChanged;
                }
                _dataSource = value;
                if (_dataSource is IBindingList newList)
                {
                    newList.ListChanged += OnListChanged;
                }
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
                OnPropertiesChanged();
            }
        }

        public string DisplayMember
        {
            get => _displayMember;
            set { _displayMember = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public string ValueMember
        {
            get => _valueMember;
            set { _valueMember = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public SearchMode SearchMode { get; set; }

        public PopupFilterMode PopupFilterMode { get; set; }

        public int DropDownRows { get; set; } = 7;

        public bool ThrowExceptionOnInvalidLookUpEditValueType { get; set; }

        /// <summary>The rows of the data source (a list, list source, or a single enumerable).</summary>
        public IList GetRows()
        {
            var source = _dataSource;
            if (source is IListSource listSource)
            {
                source = listSource.GetList();
            }
            if (source is IList list)
            {
                return list;
            }
            if (source is IEnumerable enumerable)
            {
                return enumerable.Cast<object>().ToList();
            }
            return new object[0];
        }

        public object GetRowValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member))
            {
                return row;
            }
            var property = TypeDescriptor.GetProperties(row).Find(member, true);
            return property == null ? null : property.GetValue(row);
        }

        public object GetKeyValue(object row) => GetRowValue(row, ValueMember);

        public string GetRowDisplayText(object row) => Convert.ToString(GetRowValue(row, DisplayMember));

        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            foreach (var row in GetRows())
            {
                if (KeysEqual(GetKeyValue(row), keyValue))
                {
                    return row;
                }
            }
            return null;
        }

        public object GetDisplayValueByKeyValue(object keyValue)
        {
            var row = GetDataSourceRowByKeyValue(keyValue);
            return row == null ? null : GetRowValue(row, DisplayMember);
        }

        public object GetKeyValueByDisplayText(string displayText)
        {
            foreach (var row in GetRows())
            {
                if (string.Equals(GetRowDisplayText(row), displayText, StringComparison.CurrentCultureIgnoreCase))
                {
                    return GetKeyValue(row);
                }
            }
            return null;
        }

        public override string GetDisplayText(DevExpress.Utils.FormatInfo format, object editValue)
        {
            if (editValue == null || editValue is DBNull)
            {
                return RaiseCustomDisplayText(editValue, NullText);
            }
            var row = GetDataSourceRowByKeyValue(editValue);
            var text = row == null ? NullText : GetRowDisplayText(row);
            return RaiseCustomDisplayText(editValue, text);
        }

        /// <summary>
        /// Of its own settings this stub's Assign skips PopupFilterMode and
        /// ThrowExceptionOnInvalidLookUpEditValueType, which the DevExpress Assign copies as well.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemLookUpEditBase source)
            {
                _displayMember = source._displayMember;
                _valueMember = source._valueMember;
                SearchMode = source.SearchMode;
                DropDownRows = source.DropDownRows;
                ProcessNewValue = source.ProcessNewValue;
                DataSource = source.DataSource;
            }
        }

        protected internal bool RaiseProcessNewValue(object sender, object displayValue)
        {
            var e = new ProcessNewValueEventArgs(displayValue);
            ProcessNewValue?.Invoke(sender, e);
            return e.Handled;
        }

        private static bool KeysEqual(object a, object b)
        {
            if (Equals(a, b))
            {
                return true;
            }
            if (a == null || b == null)
            {
                return false;
            }
            if (a.GetType().IsEnum || b.GetType().IsEnum)
            {
                try
                {
                    return Convert.ToInt64(a) == Convert.ToInt64(b);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return false;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e) => OnPropertiesChanged();
    }
}
