using System.Collections.Generic;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// A row's texts per column: the values it sorts by and the values it shows.
    /// </summary>
    public interface IColumnViewContext
    {
        IDictionary<string, string> SortValues { get; }

        IDictionary<string, string> DisplayValues { get; }
    }
}
