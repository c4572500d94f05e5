/*
 * Reports each change of a binding list together with the item it concerns. A private copy of the
 * list is kept in step with each notice, so a deletion can name the item that left, which the list
 * itself no longer holds. Moves, item changes and resets recopy the whole list; other notice kinds
 * are not passed on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Watches a binding list and tells each change with the item it concerns
    /// (<see cref="TargetListChanged"/>), also the item removed, which ListChanged does not give.
    /// </summary>
    public class BindingListWrapper<T> : IReadOnlyCollection<T>
    {
        private readonly IList<T> _source;
        private List<T> _snapshot;

        public BindingListWrapper(IList<T> source)
        {
            _source = source ?? throw new ArgumentNullException(nameof(source));
            // The copy starts equal to the list. A source that is not an IBindingList raises
            // nothing, so the copy and the event then stay idle.
            _snapshot = source.ToList();
            if (source is IBindingList bindingList)
            {
                bindingList.ListChanged += Source_ListChanged;
            }
        }

        /// <summary>
        /// Raised after the watched list changed: the kind of change, the index and the item.
        /// </summary>
        public event EventHandler<BindingListChangedEventArgs<T>> TargetListChanged;

        public int Count => _source.Count;

        public bool Contains(T item)
        {
            return _source.Contains(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _source.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            T item = default(T);
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    item = _source[e.NewIndex];
                    // Inserted at the clamped index, so the copy keeps the list's order.
                    _snapshot.Insert(Math.Min(e.NewIndex, _snapshot.Count), item);
                    break;
                case ListChangedType.ItemDeleted:
                    // A deleted index outside the copy sends the notice with a default item.
                    if (e.NewIndex >= 0 && e.NewIndex < _snapshot.Count)
                    {
                        item = _snapshot[e.NewIndex];
                        _snapshot.RemoveAt(e.NewIndex);
                    }

                    break;
                case ListChangedType.ItemChanged:
                case ListChangedType.ItemMoved:
                    // The reported item is the one now at the new index, and the copy is rebuilt
                    // rather than patched.
                    item = e.NewIndex >= 0 && e.NewIndex < _source.Count ? _source[e.NewIndex] : default(T);
                    _snapshot = _source.ToList();
                    break;
                case ListChangedType.Reset:
                    _snapshot = _source.ToList();
                    break;
                default:
                    // Property-descriptor notices are not reported.
                    return;
            }

            TargetListChanged?.Invoke(this, new BindingListChangedEventArgs<T>(e.ListChangedType, e.NewIndex, item));
        }
    }
}
