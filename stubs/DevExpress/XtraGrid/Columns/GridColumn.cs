// Stand-in for DevExpress XtraGrid.Columns GridColumn: a column of a grid view: the field it shows, caption, visibility and order, width, sorting, grouping, editor and format.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        private string _caption;
        private bool _visible;
        private int _visibleIndex = -1;
        private int _width = 75;
        private ColumnSortOrder _sortOrder;
        private int _sortIndex = -1;
        private int _groupIndex = -1;

        public GridColumn()
        {
            AppearanceCell.Changed += (s, e) => OnChanged();
            AppearanceHeader.Changed += (s, e) => OnChanged();
        }

        public string Name { get; set; }

        public string FieldName { get; set; } = string.Empty;

        public string FieldNameSortGroup { get; set; } = string.Empty;

        public string Caption
        {
            // An unset caption reads as the field name exactly as written, while DevExpress builds
            // the shown caption by splitting the field name into words.
            get => _caption ?? FieldName;
            set
            {
                _caption = value;
                OnChanged();
            }
        }

        public string CustomizationCaption { get; set; }

        public string ToolTip { get; set; }

        public ColumnView View { get; internal set; }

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
                    _visibleIndex = View?.Columns.Where(x => x.Visible && x != this).Select(x => x.VisibleIndex).DefaultIfEmpty(-1).Max() + 1 ?? 0;
                }
                else if (!value)
                {
                    _visibleIndex = -1;
                }
                OnLayoutChanged();
            }
        }

        public int VisibleIndex
        {
            get => _visible ? _visibleIndex : -1;
            set
            {
                _visibleIndex = value;
                _visible = value >= 0;
                OnLayoutChanged();
            }
        }

        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;

        public int Width
        {
            get => _width;
            set
            {
                _width = value;
                OnLayoutChanged();
            }
        }

        public int MinWidth { get; set; } = 20;

        public int MaxWidth { get; set; }

        public ColumnSortOrder SortOrder
        {
            get => _sortOrder;
            set
            {
                if (_sortOrder == value)
                {
                    return;
                }
                _sortOrder = value;
                if (value != ColumnSortOrder.None && _sortIndex < 0)
                {
                    _sortIndex = View?.Columns.Count(x => x != this && x.SortOrder != ColumnSortOrder.None) ?? 0;
                }
                else if (value == ColumnSortOrder.None)
                {
                    _sortIndex = -1;
                }
                View?.OnSortingChanged();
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
                    _sortOrder = ColumnSortOrder.None;
                }
                else if (_sortOrder == ColumnSortOrder.None)
                {
                    _sortOrder = ColumnSortOrder.Ascending;
                }
                View?.OnSortingChanged();
            }
        }

        public ColumnSortMode SortMode { get; set; }

        public int GroupIndex
        {
            get => _groupIndex;
            set
            {
                _groupIndex = value;
                View?.OnColumnsChanged();
                View?.OnSortingChanged();
            }
        }

        public RepositoryItem ColumnEdit { get; set; }

        /// <summary>
        /// RealColumnEdit is null here whenever ColumnEdit is, while DevExpress then returns the
        /// default editor for the column's data type.
        /// </summary>
        public RepositoryItem RealColumnEdit => ColumnEdit;

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public FixedStyle Fixed { get; set; }

        public UnboundColumnType UnboundType { get; set; }

        public string UnboundExpression { get; set; }

        public Type ColumnType => View?.GetColumnType(this) ?? typeof(object);

        public bool ReadOnly => OptionsColumn.ReadOnly;

        public object Tag { get; set; }

        public Image Image { get; set; }

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();

        public AppearanceObjectEx AppearanceHeader { get; } = new AppearanceObjectEx();

        public bool IsUnbound => UnboundType != UnboundColumnType.Bound;

        /// <summary>Sizes the column to its widest text.</summary>
        public void BestFit() => View?.BestFitColumn(this);

        /// <summary>
        /// GetCaption returns the caption or the unsplit field name, while DevExpress returns a
        /// caption built from the field name split into words when none is set.
        /// </summary>
        public string GetCaption() => Caption;

        public string GetTextCaption() => Caption;

        public override string ToString() => Caption;

        private void OnChanged() => View?.OnColumnChanged(this);

        private void OnLayoutChanged() => View?.OnColumnLayoutChanged(this);
    }
}
