using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// The items of the inner lists of every item of an outer list, in order, as one list: it is
    /// filled again (one Reset) whenever the outer list or one of the inner lists changes.
    /// </summary>
    public class AggregatedUiBindingList<TOuter, TInner> : UiBindingList<TInner>
    {
        private readonly UiBindingList<TOuter> _outer;
        private readonly Func<TOuter, IList<TInner>> _inner;
        private readonly List<IBindingList> _watched = new List<IBindingList>();

        public AggregatedUiBindingList(UiBindingList<TOuter> outer, Func<TOuter, IList<TInner>> inner)
        {
            _outer = outer ?? throw new ArgumentNullException(nameof(outer));
            _inner = inner ?? throw new ArgumentNullException(nameof(inner));
            _outer.ListChanged += (sender, e) => Rebuild();
            Rebuild();
        }

        private void Rebuild()
        {
            foreach (var list in _watched)
            {
                list.ListChanged -= Inner_ListChanged;
            }

            _watched.Clear();
            var lists = _outer.Select(_inner).Where(x => x != null).ToList();
            foreach (var list in lists.OfType<IBindingList>())
            {
                list.ListChanged += Inner_ListChanged;
                _watched.Add(list);
            }

            Reset(lists.SelectMany(x => x).ToList());
        }

        private void Inner_ListChanged(object sender, ListChangedEventArgs e)
        {
            Rebuild();
        }
    }
}
