using System;
using System.Collections.Generic;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Objects disposed together, the last added first.
    /// </summary>
    public class DisposableCollection : IDisposable
    {
        private readonly List<IDisposable> _items = new List<IDisposable>();

        public void Add(IDisposable item)
        {
            if (item != null)
            {
                _items.Add(item);
            }
        }

        /// <summary>
        /// Disposes every object held, the last added first, and forgets them; the collection can
        /// be filled again.
        /// </summary>
        public void DisposeAndClear()
        {
            var items = _items.ToArray();
            _items.Clear();
            for (int i = items.Length - 1; i >= 0; i--)
            {
                items[i].Dispose();
            }
        }

        public void Dispose()
        {
            DisposeAndClear();
        }
    }
}
