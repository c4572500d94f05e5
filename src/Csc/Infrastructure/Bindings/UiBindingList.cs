using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A binding list for grids that can be refilled at once (Reset) and whose ListChanged events
    /// can be held back while it is edited (SuspendListChangedEvents); when the last suspension
    /// ends, one Reset event tells the grid to read it again.
    /// </summary>
    public class UiBindingList<T> : BindingList<T>
    {
        private int _suspendCount;

        public UiBindingList()
        {
        }

        public UiBindingList(IList<T> items)
            : base(items)
        {
        }

        /// <summary>
        /// Replaces all items with the given ones, with one Reset event.
        /// </summary>
        public void Reset(IEnumerable<T> items)
        {
            using (SuspendListChangedEvents())
            {
                ClearItems();
                if (items == null)
                {
                    return;
                }

                foreach (var item in items)
                {
                    Add(item);
                }
            }
        }

        public void AddRange(IEnumerable<T> items)
        {
            using (SuspendListChangedEvents())
            {
                foreach (var item in items)
                {
                    Add(item);
                }
            }
        }

        /// <summary>
        /// Holds back ListChanged until the returned object is disposed.
        /// </summary>
        public IDisposable SuspendListChangedEvents()
        {
            _suspendCount++;
            RaiseListChangedEvents = false;
            return new Resumer(this);
        }

        private void Resume()
        {
            if (_suspendCount == 0)
            {
                return;
            }

            _suspendCount--;
            if (_suspendCount == 0)
            {
                RaiseListChangedEvents = true;
                ResetBindings();
            }
        }

        private sealed class Resumer : IDisposable
        {
            private UiBindingList<T> _list;

            public Resumer(UiBindingList<T> list)
            {
                _list = list;
            }

            public void Dispose()
            {
                _list?.Resume();
                _list = null;
            }
        }
    }
}
