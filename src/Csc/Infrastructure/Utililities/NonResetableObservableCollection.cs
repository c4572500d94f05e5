using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// An observable collection whose Clear removes the items one by one, so handlers see every
    /// removed item in OldItems instead of a Reset without items.
    /// </summary>
    public class NonResetableObservableCollection<T> : ObservableCollection<T>
    {
        protected override void ClearItems()
        {
            for (var i = Count - 1; i >= 0; i--)
            {
                RemoveAt(i);
            }
        }
    }
}
