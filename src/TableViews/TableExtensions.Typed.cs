/*
 * Wraps the untyped column helpers of TableExtensions for a GridViewBinder<T>. Each method casts
 * the binder to GridViewBinder, calls the matching untyped overload with the same arguments, and
 * returns the original typed binder so column calls chain. The row type T comes from the binder,
 * so callers pass only the column expressions.
 */
using System;
using System.Linq.Expressions;
using CentralServer;
using Garvanex.Controls.Grids.Helpers;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// The column helpers for a binder typed by its row type: the row type comes from the binder,
    /// and the typed binder is returned so the calls chain on.
    /// </summary>
    public static partial class TableExtensions
    {
        public static GridViewBinder<T> AddBasicResourceColumns<T>(this GridViewBinder<T> gridViewBinder) where T : ResourceTableItem
        {
            // The cast to GridViewBinder selects the untyped overload; without it, this generic
            // extension would be the better match and would call itself.
            AddBasicResourceColumns<T>((GridViewBinder)gridViewBinder);
            return gridViewBinder;
        }

        /// <summary>
        /// databaseType defaults to CentralServer and is passed on unchanged.
        /// </summary>
        public static GridViewBinder<T> AddResourceColumns<T>(this GridViewBinder<T> gridViewBinder, DatabaseType databaseType = DatabaseType.CentralServer) where T : ResourceTableItem
        {
            AddResourceColumns<T>((GridViewBinder)gridViewBinder, databaseType);
            return gridViewBinder;
        }

        public static GridViewBinder<T> AddIdColumn<T, TCol>(this GridViewBinder<T> gridViewBinder, Expression<Func<T, TCol>> bindCol)
        {
            AddIdColumn((GridViewBinder)gridViewBinder, bindCol);
            return gridViewBinder;
        }

        public static GridViewBinder<T> AddImageTypeColumn<T, TCol, TSortCol>(this GridViewBinder<T> gridViewBinder, Expression<Func<T, TCol>> property, Expression<Func<T, TSortCol>> groupingProperty)
        {
            AddImageTypeColumn((GridViewBinder)gridViewBinder, property, groupingProperty);
            return gridViewBinder;
        }

        public static GridViewBinder<T> AddTitleColumn<T, TCol>(this GridViewBinder<T> gridViewBinder, Expression<Func<T, TCol>> bindCol)
        {
            AddTitleColumn((GridViewBinder)gridViewBinder, bindCol);
            return gridViewBinder;
        }
    }
}
