/*
 * Grid row describing one table column's layout (identity, title, order, visibility, width and
 * freezing), with Clone giving a shallow copy to edit.
 */
using System;
using Csc.Views.Grids;

using Csc.Infrastructure.Annotations;

namespace Garvanex.Shell.Views.TableViews
{
    public class TableColumnsGridItem : ValidatableGridItem
    {
        public TableColumnsGridItem()
            : base(null)
        {
        }

        [UsedImplicitly]
        public bool? Freeze
        {
            // Returns true for a frozen column and null, not false, otherwise.
            get
            {
                return IsFrozen ? true : (bool?)null;
            }
        }

        public string Id { get; set; }

        public int Index { get; set; }
        public bool IsFrozen { get; set; }
        public bool IsMovable { get; set; }
        public string Title { get; set; }

        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int? Width { get; set; }

        /// <summary>
        /// MemberwiseClone copies every field shallowly, including those inherited from the base
        /// item.
        /// </summary>
        public TableColumnsGridItem Clone()
        {
            return (TableColumnsGridItem)this.MemberwiseClone();
        }
    }
}
