using System;
using System.Linq.Expressions;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Controls.Grids.Helpers
{
    /// <summary>
    /// A <see cref="GridViewBinder"/> whose rows are <typeparamref name="T"/> items, so columns
    /// are named by expressions over T without type arguments.
    /// </summary>
    public class GridViewBinder<T> : GridViewBinder
    {
        public GridViewBinder(GridView gridView)
            : base(gridView)
        {
        }

        /// <summary>
        /// Adds the column that <paramref name="create"/> builds.
        /// </summary>
        public GridViewBinder<T> AddColumn(Func<GridViewBinder<T>, GridColumnBinder> create)
        {
            create(this);
            return this;
        }

        public GridColumnBinder NewColumn<TCol>(string caption, int width, Expression<Func<T, TCol>> bindCol)
        {
            return NewColumn<T, TCol>(caption, width, bindCol);
        }

        public GridColumnBinder NewColumn<TCol>(GridColumnType columnType, string caption, int width, Expression<Func<T, TCol>> bindCol, RepositoryItem columnEdit = null)
        {
            return NewColumn<T, TCol>(columnType, caption, width, bindCol, columnEdit);
        }

        public GridColumnBinder NewTextColumn<TCol>(string caption, int width, Expression<Func<T, TCol>> bindCol)
        {
            return NewTextColumn<T, TCol>(caption, width, bindCol);
        }

        /// <summary>
        /// A computed text column: <paramref name="getter"/> gives the value.
        /// </summary>
        public GridColumnBinder NewTextColumn<TCol>(string caption, int width, Func<T, TCol> getter, string name = null)
        {
            return NewTextColumn<T, TCol>(caption, width, getter, name);
        }
    }
}
