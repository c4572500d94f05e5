// Stand-in for DevExpress XtraTreeList.Columns TreeListColumn: a column of a tree list: field, caption, visibility and order, width, sorting, format and editor.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        private string _caption;
        private bool _visible;
        private int _visibleIndex = -1;
        private int _width = 75;
        private SortOrder _sortOrder;
        private int _sortIndex = -1;

        public string Name { get; set; }

        public string FieldName { get; set; } = string.Empty;

        public string Caption
        {
            get => _caption ?? FieldName;
            set
            {
                _caption = value;
                TreeList?.OnColumnsChanged();
            }
        }

        public string CustomizationCaption { get; set; }

        public string ToolTip { get; set; }

        public TreeList TreeList { get; internal set; }

        public bool Visible
        {
            get => _visible;
            set
            {
                if (_visible == value)
                {
                    return;
                }
                _visible = value;
                if (value && _visibleIndex < 0)
                {
                    _visibleIndex = TreeList?.Columns.Where(x => x.Visible && x != this).Select(x => x.VisibleIndex).DefaultIfEmpty(-1).Max() + 1 ?? 0;
                }
                else if (!value)
                {
                    _visibleIndex = -1;
                }
                TreeList?.OnColumnsChanged();
            }
        }

        public int VisibleIndex
        {
            get => _visible ? _visibleIndex : -1;
            set
            {
                _visibleIndex = value;
                _visible = value >= 0;
                TreeList?.OnColumnsChanged();
            }
        }

        public int AbsoluteIndex => TreeList?.Columns.IndexOf(this) ?? -1;

        public int Width
        {
            get => _width;
            set
            {
                _width = value;
                TreeList?.OnColumnsChanged();
            }
        }

        public int MinWidth { get; set; } = 20;

        public SortOrder SortOrder
        {
            get => _sortOrder;
            set
            {
                if (_sortOrder == value)
                {
                    return;
                }
                _sortOrder = value;
                if (value != SortOrder.None && _sortIndex < 0)
                {
                    _sortIndex = TreeList?.Columns.Count(x => x != this && x.SortOrder != SortOrder.None) ?? 0;
                }
                else if (value == SortOrder.None)
                {
                    _sortIndex = -1;
                }
                TreeList?.OnSortingChanged();
            }
        }

        public int SortIndex
        {
            get => _sortIndex;
            set
            {
                _sortIndex = value;
                if (value < 0)
                {
                    _sortOrder = SortOrder.None;
                }
                else if (_sortOrder == SortOrder.None)
                {
                    _sortOrder = SortOrder.Ascending;
                }
                TreeList?.OnSortingChanged();
            }
        }

        public ColumnSortMode SortMode { get; set; }

        public FormatInfo Format { get; } = new FormatInfo();

        public RepositoryItem ColumnEdit { get; set; }

        public FixedStyle Fixed { get; set; }

        public UnboundColumnType UnboundType { get; set; }

        public Type ColumnType => TreeList?.GetColumnType(this) ?? typeof(object);

        public object Tag { get; set; }

        public Image Image { get; set; }

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();

        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();

        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();

        /// <summary>Sizes the column to its widest text.</summary>
        public void BestFit() => TreeList?.BestFitColumn(this);

        public string GetCaption() => Caption;

        public override string ToString() => Caption;
    }
}
