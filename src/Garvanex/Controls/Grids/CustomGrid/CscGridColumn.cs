using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Controls.Grids.CustomGrid
{
    /// <summary>
    /// Column of a console grid, with the settings its binder and the table views read: whether
    /// it is offered (<see cref="IsAllowed"/>), a column of the system rather than of the data
    /// (<see cref="IsSystemColumn"/>), searched (<see cref="IsSearchable"/>), and how it is shown,
    /// searched and sorted.
    /// </summary>
    public class CscGridColumn : GridColumn
    {
        [DefaultValue(true)]
        public bool IsAllowed { get; set; } = true;

        [DefaultValue(false)]
        public bool IsSystemColumn { get; set; }

        [DefaultValue(true)]
        public bool IsSearchable { get; set; } = true;

        [DefaultValue(false)]
        public bool IsAutoFill { get; set; }

        /// <summary>Whether best-fitting the columns may change this column's width.</summary>
        [DefaultValue(true)]
        public bool AutoFit { get; set; } = true;

        /// <summary>Largest width best-fitting gives a column whose own limit is not set.</summary>
        public static int DefaultMaxBestFitWidth { get; set; }

        /// <summary>Largest width that best-fitting gives the column (0: no limit).</summary>
        [DefaultValue(0)]
        public int MaxBestFitWidth { get; set; }

        /// <summary>The width the column takes when shown.</summary>
        [Browsable(false)]
        public int VisibleWidth
        {
            get { return Visible ? Width : 0; }
        }

        [DefaultValue(null)]
        public ICustomFormatter DisplayFormatter { get; set; }

        [DefaultValue(null)]
        public ICustomFormatter SearchFormatter { get; set; }

        [DefaultValue(null)]
        public string SearchFormat { get; set; }

        [DefaultValue(null)]
        public IComparer CustomComparer { get; set; }

        [DefaultValue(ColumnSortMode.Default)]
        public ColumnSortMode CustomSortMode { get; set; }
    }
}
