// Stand-in for DevExpress XtraVerticalGrid PropertyGridControl: edits the properties of its selected object(s) in a WinForms PropertyGrid; ValidatingEditor may reject a value (it is put back), CellValueChanged follows an accepted one.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    public class PropertyGridControl : Control, ISupportInitialize
    {
        private readonly PropertyGrid _grid;
        private bool _reverting;

        public PropertyGridControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            _grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };
            _grid.PropertyValueChanged += OnPropertyValueChanged;
            _grid.SelectedGridItemChanged += (s, e) => FocusedRowChanged?.Invoke(this, EventArgs.Empty);
            Controls.Add(_grid);
            OptionsBehavior.Changed += (s, e) => ApplyOptions();
            OptionsView.Changed += (s, e) => ApplyOptions();
            Size = new Size(250, 300);
        }

        public event CellValueChangedEventHandler CellValueChanged;

        public event BaseContainerValidateEditorEventHandler ValidatingEditor;

        public event EventHandler FocusedRowChanged;

        public UserLookAndFeel LookAndFeel { get; }

        public PGridOptionsBehavior OptionsBehavior { get; } = new PGridOptionsBehavior();

        public PGridOptionsView OptionsView { get; } = new PGridOptionsView();

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public BorderStyles BorderStyle { get; set; }

        public bool AutoGenerateRows { get; set; } = true;

        public int RecordWidth { get; set; } = 100;

        public int RowHeaderWidth { get; set; } = 100;

        /// <summary>
        /// This stub always returns null, whereas DevExpress returns the in-place editor while a
        /// cell is being edited.
        /// </summary>
        public BaseEdit ActiveEditor => null;

        public object SelectedObject
        {
            get => _grid.SelectedObject;
            set => _grid.SelectedObject = value;
        }

        public object[] SelectedObjects
        {
            get => _grid.SelectedObjects;
            set => _grid.SelectedObjects = value;
        }

        /// <summary>The rows shown: one per property of the selected object.</summary>
        public List<BaseRow> Rows
        {
            get
            {
                var target = _grid.SelectedObject;
                if (target == null)
                {
                    return new List<BaseRow>();
                }
                return TypeDescriptor.GetProperties(target).Cast<PropertyDescriptor>().Where(x => x.IsBrowsable).Select(x => (BaseRow)new EditorRow(x.Name) { Properties = { Caption = x.DisplayName, Value = x.GetValue(target), ReadOnly = x.IsReadOnly } }).ToList();
            }
        }

        /// <summary>
        /// This stub leaves the body empty, whereas DevExpress holds back layout updates between
        /// BeginInit and EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit() => ApplyOptions();

        public void UpdateRows() => _grid.Refresh();

        public void UpdateData() => _grid.Refresh();

        public void RetrieveFields() => _grid.Refresh();

        public void RefreshDataSource() => _grid.Refresh();

        public void CloseEditor() => _grid.Refresh();

        /// <summary>
        /// This stub only refreshes the grid and always returns true, whereas DevExpress returns
        /// false when the edited value fails validation and is not posted.
        /// </summary>
        public bool PostEditor()
        {
            _grid.Refresh();
            return true;
        }

        /// <summary>
        /// This stub leaves the body empty, whereas DevExpress changes the widths of the row
        /// headers and records to fit their content.
        /// </summary>
        public void BestFit()
        {
        }

        private void ApplyOptions()
        {
            _grid.PropertySort = OptionsBehavior.PropertySort == PropertySort.NoSort ? System.Windows.Forms.PropertySort.NoSort
                : OptionsBehavior.PropertySort == PropertySort.Alphabetical ? System.Windows.Forms.PropertySort.Alphabetical
                : OptionsView.ShowRootCategories ? System.Windows.Forms.PropertySort.CategorizedAlphabetical : System.Windows.Forms.PropertySort.Alphabetical;
        }

        private void OnPropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (_reverting)
            {
                return;
            }
            var descriptor = e.ChangedItem?.PropertyDescriptor;
            var value = e.ChangedItem?.Value;
            if (ValidatingEditor != null)
            {
                var args = new BaseContainerValidateEditorEventArgs(value);
                ValidatingEditor(this, args);
                if (!args.Valid)
                {
                    Revert(descriptor, e.OldValue);
                    if (!string.IsNullOrEmpty(args.ErrorText))
                    {
                        MessageBox.Show(FindForm(), args.ErrorText, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return;
                }
                if (!Equals(args.Value, value) && descriptor != null && !descriptor.IsReadOnly)
                {
                    SetValue(descriptor, args.Value);
                    value = args.Value;
                }
            }
            var row = new EditorRow(descriptor?.Name) { Properties = { Caption = descriptor?.DisplayName, Value = value } };
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, 0, value));
        }

        private void Revert(PropertyDescriptor descriptor, object oldValue)
        {
            if (descriptor == null || descriptor.IsReadOnly)
            {
                return;
            }
            SetValue(descriptor, oldValue);
        }

        private void SetValue(PropertyDescriptor descriptor, object value)
        {
            _reverting = true;
            try
            {
                foreach (var target in _grid.SelectedObjects ?? new object[0])
                {
                    descriptor.SetValue(target, value);
                }
                _grid.Refresh();
            }
            finally
            {
                _reverting = false;
            }
        }
    }
}
