using System;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// The text a search control now searches for.
    /// </summary>
    public class SearchTextChangedEventArgs : EventArgs
    {
        public SearchTextChangedEventArgs(string searchString)
        {
            SearchString = searchString;
        }

        public string SearchString { get; }
    }
}
