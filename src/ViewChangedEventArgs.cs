/*
 * Event data carrying a view type and its view model.
 */
using System;

namespace Garvanex.Shell.Views
{
    public class ViewChangedEventArgs<T> : EventArgs
    {
        #region Properties

        public T ViewType { get; set; }
        public object ViewModel { get; set; }

        #endregion
    }
}
