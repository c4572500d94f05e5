using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Raised by a view model before it searches its rows: the view showing them fills in the
    /// reader of the shown texts.
    /// </summary>
    public class SearchableEventArgs : EventArgs
    {
        public IRowReader RowReader { get; set; }
    }
}
