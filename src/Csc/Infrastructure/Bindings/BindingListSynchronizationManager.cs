/*
 * Mirrors a source list into a target list of converted items. Start subscribes to the source's
 * ListChanged when the source is an IBindingList and refills the target. Each source notice is
 * then replayed at the same index; with a filter, or an index that no longer fits, the target is
 * rebuilt instead, and every target change is announced through TargetListChanged. Changes the
 * manager makes itself run inside Synchronize, and IsSynchronizing lets handlers ignore the
 * notices they cause.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Keeps a target list made of the converted items of a source list: Start fills it, then
    /// every add, delete, move or reset of the source (an IBindingList) is replayed on it and
    /// reported by TargetListChanged. With a filter, only the accepted items are taken and every
    /// change rebuilds the target. Stop ends the following.
    /// </summary>
    public class BindingListSynchronizationManager<TSource, TTarget> : IDisposable
    {
        private readonly IList<TSource> _source;
        private readonly IList<TTarget> _target;
        private readonly Func<TSource, TTarget> _converter;
        /// <summary>
        /// Null means every source item is taken.
        /// </summary>
        private readonly Func<TSource, bool> _filter;
        private bool _started;

        public BindingListSynchronizationManager(IList<TSource> source, IList<TTarget> target, Func<TSource, TTarget> converter,
            Func<TSource, bool> filter = null)
        {
            _source = source ?? throw new ArgumentNullException(nameof(source));
            _target = target ?? throw new ArgumentNullException(nameof(target));
            _converter = converter ?? throw new ArgumentNullException(nameof(converter));
            _filter = filter;
        }

        public event EventHandler<BindingListChangedEventArgs<TTarget>> TargetListChanged;

        public IList<TSource> Source => _source;

        public IList<TTarget> Target => _target;

        /// <summary>
        /// True while a change made here is being applied, so handlers can skip their own echoes.
        /// </summary>
        protected bool IsSynchronizing { get; private set; }

        public BindingListSynchronizationManager<TSource, TTarget> Start()
        {
            // Only the first Start subscribes, but every Start refills the target, so calling it
            // again rebuilds the target.
            if (!_started)
            {
                _started = true;
                if (_source is IBindingList bindingList)
                {
                    bindingList.ListChanged += Source_ListChanged;
                }

                // OnStarted runs before the first fill, so a subclass's handlers are already in
                // place when ResetTarget raises its Reset.
                OnStarted();
            }

            ResetTarget();
            return this;
        }

        public void Stop()
        {
            if (!_started)
            {
                return;
            }

            _started = false;
            if (_source is IBindingList bindingList)
            {
                bindingList.ListChanged -= Source_ListChanged;
            }

            OnStopped();
        }

        public void Dispose()
        {
            Stop();
        }

        protected virtual void OnStarted()
        {
        }

        protected virtual void OnStopped()
        {
        }

        protected void RaiseTargetListChanged(ListChangedType type, int index, TTarget item)
        {
            TargetListChanged?.Invoke(this, new BindingListChangedEventArgs<TTarget>(type, index, item));
        }

        private void ResetTarget()
        {
            Synchronize(() =>
            {
                // The converted items are gathered before the target is cleared, so a converter or
                // filter that throws leaves the target untouched.
                var items = _source.Where(x => _filter == null || _filter(x)).Select(_converter).ToList();
                // The clear and refill run inside SuspendListChangedEvents, and one Reset is
                // raised afterwards instead of a notice per item.
                using (Helpers.SuspendListChangedEvents(_target as IBindingList, true))
                {
                    _target.Clear();
                    foreach (var item in items)
                    {
                        _target.Add(item);
                    }
                }
            });
            RaiseTargetListChanged(ListChangedType.Reset, -1, default(TTarget));
        }

        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            // A notice caused by this manager, such as the two-way subclass writing to the source,
            // is skipped so it is not applied twice.
            if (IsSynchronizing)
            {
                return;
            }

            // Filtered source indexes do not match target indexes, so any change rebuilds the
            // whole target.
            if (_filter != null)
            {
                ResetTarget();
                return;
            }

            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // The item is converted from the source at the new index. The insert index is
                    // clamped, so index 5 into a target of 3 items becomes 3.
                    var added = _converter(_source[e.NewIndex]);
                    Synchronize(() => _target.Insert(Math.Min(e.NewIndex, _target.Count), added));
                    RaiseTargetListChanged(ListChangedType.ItemAdded, e.NewIndex, added);
                    break;
                case ListChangedType.ItemDeleted:
                    // ItemDeleted gives the removed index in NewIndex, and the target's item there
                    // is reported as the removed one. An index outside the target means the two
                    // lists have drifted apart, so the target is rebuilt.
                    if (e.NewIndex >= 0 && e.NewIndex < _target.Count)
                    {
                        var removed = _target[e.NewIndex];
                        Synchronize(() => _target.RemoveAt(e.NewIndex));
                        RaiseTargetListChanged(ListChangedType.ItemDeleted, e.NewIndex, removed);
                    }
                    else
                    {
                        ResetTarget();
                    }

                    break;
                case ListChangedType.ItemMoved:
                    // Both indexes must fit the target, or it is rebuilt. The move removes and
                    // then inserts, so moving from 0 to 2 in A,B,C gives B,C,A.
                    if (e.OldIndex >= 0 && e.OldIndex < _target.Count && e.NewIndex >= 0 && e.NewIndex < _target.Count)
                    {
                        var moved = _target[e.OldIndex];
                        Synchronize(() =>
                        {
                            _target.RemoveAt(e.OldIndex);
                            _target.Insert(e.NewIndex, moved);
                        });
                        RaiseTargetListChanged(ListChangedType.ItemMoved, e.NewIndex, moved);
                    }
                    else
                    {
                        ResetTarget();
                    }

                    break;
                case ListChangedType.ItemChanged:
                    // The item is not converted again; only its notice is passed on. An index
                    // outside the target is dropped without a rebuild.
                    if (e.NewIndex >= 0 && e.NewIndex < _target.Count)
                    {
                        // The target's own listeners (a grid over it) see the change too.
                        Synchronize(() => (_target as BindingList<TTarget>)?.ResetItem(e.NewIndex));
                        RaiseTargetListChanged(ListChangedType.ItemChanged, e.NewIndex, _target[e.NewIndex]);
                    }

                    break;
                default:
                    ResetTarget();
                    break;
            }
        }

        protected void Synchronize(Action action)
        {
            // The previous flag is restored rather than cleared, so a Synchronize nested inside
            // another keeps the outer one marked until it ends, even when the action throws.
            var was = IsSynchronizing;
            IsSynchronizing = true;
            try
            {
                action();
            }
            finally
            {
                IsSynchronizing = was;
            }
        }
    }

    /// <summary>
    /// A synchronization that also carries target changes back: an item added to the target is
    /// converted back and added to the source (AllowAdd), one removed from the target is removed
    /// from the source (AllowRemove).
    /// </summary>
    public class TwoWayBindingListSynchronizationManager<TSource, TTarget> : BindingListSynchronizationManager<TSource, TTarget>
    {
        private readonly Func<TTarget, TSource> _backConverter;
        /// <summary>
        /// A copy of the target as it was after the last change, needed because an ItemDeleted
        /// notice arrives after the item has already left the target.
        /// </summary>
        private readonly List<TTarget> _known = new List<TTarget>();

        public TwoWayBindingListSynchronizationManager(IList<TSource> source, IList<TTarget> target, Func<TSource, TTarget> converter,
            Func<TTarget, TSource> backConverter)
            : base(source, target, converter)
        {
            _backConverter = backConverter ?? throw new ArgumentNullException(nameof(backConverter));
            AllowAdd = true;
            AllowRemove = true;
            // Subscribed in the constructor, so the copy is retaken after every fill and every
            // change the manager replays.
            TargetListChanged += (sender, e) => Remember();
        }

        public bool AllowAdd { get; set; }

        public bool AllowRemove { get; set; }

        protected override void OnStarted()
        {
            // Subscribed before the first fill; the fill runs inside Synchronize, so it is not
            // sent back to the source.
            if (Target is IBindingList bindingList)
            {
                bindingList.ListChanged += Target_ListChanged;
            }
        }

        protected override void OnStopped()
        {
            if (Target is IBindingList bindingList)
            {
                bindingList.ListChanged -= Target_ListChanged;
            }
        }

        private void Remember()
        {
            _known.Clear();
            _known.AddRange(Target);
        }

        private void Target_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (IsSynchronizing)
            {
                return;
            }

            if (e.ListChangedType == ListChangedType.ItemAdded && AllowAdd)
            {
                // The back-converted item goes to the same index in the source, clamped to the
                // source's length. Running inside Synchronize keeps the resulting source notice
                // from inserting it into the target a second time.
                var item = Target[e.NewIndex];
                Synchronize(() => Source.Insert(Math.Min(e.NewIndex, Source.Count), _backConverter(item)));
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted && AllowRemove && e.NewIndex < _known.Count)
            {
                // The removed item is looked up in the copy by its old index. Source.Remove then
                // deletes the first source item equal to its back-converted form, so TSource's
                // equality decides which item goes.
                var removed = _backConverter(_known[e.NewIndex]);
                Synchronize(() => Source.Remove(removed));
            }

            // The copy is retaken after every target notice, handled or not, so the next deletion
            // finds the right item.
            Remember();
        }
    }
}
