/*
 * Mirrors an observable collection into a binding list. Start fills the list once and then
 * subscribes, so each later add, remove, replace or move in the collection is replayed on the list
 * at the same indexes, and any other notice rebuilds the list. Items are cast, not copied, so both
 * hold the same objects, and an item that is not a TTarget throws on the cast. The list can be
 * relied on only once Start has run.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Csc.Data.Local
{
    /// <summary>
    /// Keeps a binding list in step with an observable collection from <see cref="Start"/> on:
    /// the list holds the collection's items, in its order, each taken as a
    /// <typeparamref name="TTarget"/> (the collection's rows are the list's items themselves).
    /// </summary>
    public class ObservableCollectionBindingListSynchronizer<TSource, TTarget>
    {
        private readonly ObservableCollection<TSource> _source;
        private readonly BindingList<TTarget> _target;
        private bool _started;

        public ObservableCollectionBindingListSynchronizer(ObservableCollection<TSource> source, BindingList<TTarget> target)
        {
            _source = source ?? throw new ArgumentNullException(nameof(source));
            _target = target ?? throw new ArgumentNullException(nameof(target));
        }

        /// <summary>
        /// Fills the list with the collection's items and follows the collection's changes.
        /// </summary>
        public void Start()
        {
            // A second Start would subscribe twice and replay every change twice, so it returns at
            // once.
            if (_started)
            {
                return;
            }

            _started = true;
            // The list is filled before the subscription, so it starts out complete.
            Refill();
            _source.CollectionChanged += Source_CollectionChanged;
        }

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Items land at consecutive indexes: two items added at index 3 go to 3 and 4.
                    for (var i = 0; i < e.NewItems.Count; i++)
                    {
                        _target.Insert(e.NewStartingIndex + i, Convert(e.NewItems[i]));
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    // Each removal shifts later items down, so the same start index is removed
                    // once per old item: two items removed at index 1 take index 1 twice.
                    for (var i = 0; i < e.OldItems.Count; i++)
                    {
                        _target.RemoveAt(e.OldStartingIndex);
                    }

                    break;
                case NotifyCollectionChangedAction.Replace:
                    for (var i = 0; i < e.NewItems.Count; i++)
                    {
                        _target[e.NewStartingIndex + i] = Convert(e.NewItems[i]);
                    }

                    break;
                case NotifyCollectionChangedAction.Move:
                    // The moved item is taken from the list itself at its old index and put back
                    // at the new one.
                    var item = _target[e.OldStartingIndex];
                    _target.RemoveAt(e.OldStartingIndex);
                    _target.Insert(e.NewStartingIndex, item);
                    break;
                default:
                    // A Reset, as raised by Clear, carries no item lists, so the list is rebuilt
                    // from the collection.
                    Refill();
                    break;
            }
        }

        private void Refill()
        {
            // Notices are switched off for the clear and the per-item adds, and the old setting is
            // restored in finally even when a cast throws; ResetBindings then asks for one reset
            // notice covering the whole refill.
            var raise = _target.RaiseListChangedEvents;
            _target.RaiseListChangedEvents = false;
            try
            {
                _target.Clear();
                foreach (var item in _source)
                {
                    _target.Add(Convert(item));
                }
            }
            finally
            {
                _target.RaiseListChangedEvents = raise;
            }

            _target.ResetBindings();
        }

        private static TTarget Convert(object item)
        {
            return (TTarget)item;
        }
    }
}
