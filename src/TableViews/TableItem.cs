/*
 * Base table row that keeps a status with a restorable default. It also holds per-column sort and
 * display text dictionaries, which are reachable only through IColumnViewContext.
 */
using System.Collections.Generic;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews
{
    public abstract class TableItem : PropertyChangedNotifier, ITableItem, IColumnViewContext
    {
        private TableItemStatus _status;
        private readonly IDictionary<string, string> _sortValues = new Dictionary<string, string>();
        private readonly IDictionary<string, string> _displayValues = new Dictionary<string, string>();

        public TableItemStatus DefaultStatus { get; set; }

        public bool IsVisible { get; set; }

        /// <summary>
        /// Setting Status also overwrites DefaultStatus, so ResetStatus returns to the last value
        /// set here.
        /// </summary>
        public TableItemStatus Status
        {
            get { return _status; }
            set
            {
                _status = value;
                DefaultStatus = value;
            }
        }

        IDictionary<string, string> IColumnViewContext.SortValues => _sortValues;

        IDictionary<string, string> IColumnViewContext.DisplayValues => _displayValues;

        public void ResetStatus()
        {
            _status = DefaultStatus;
        }

        /// <summary>
        /// Only raises the status, comparing enum values, and it leaves DefaultStatus untouched. A
        /// lower value is ignored, and ResetStatus undoes any raise.
        /// </summary>
        public void UpdateStatus(TableItemStatus status)
        {
            if (status > Status)
            {
                _status = status;
            }
        }
    }
}
