/*
 * Keeps a last-in-first-out history of navigation entries and describes a main view target, where
 * some view types navigate as another type (Servers2 as Servers) while keeping their own view type
 * and table context.
 */
using System.Collections.Generic;

namespace Garvanex.Shell.Views.MainView
{
    public class NavigationHistory<T>
    {
        public bool CanGo => _history.Count > 0;

        /// <summary>
        /// Pops the most recent entry; check CanGo first, since popping an empty Stack throws
        /// InvalidOperationException.
        /// </summary>
        public T Go()
        {
            return _history.Pop();
        }

        public void Save(T item)
        {
            _history.Push(item);
        }

        public void Clear()
        {
            _history.Clear();
        }

        private readonly Stack<T> _history = new Stack<T>();
    }

    public class MainViewNavigationInfo
    {
        private static readonly IDictionary<ViewType, ViewType> NavigationViewTypes = new Dictionary<ViewType, ViewType>
        {
            { ViewType.Servers2, ViewType.Servers }
        };

        public MainViewNavigationInfo(ViewType viewType, TableViews.TableViewContext viewContext)
        {
            ViewType = viewType;
            Context = viewContext;
            NavigationViewType = GetNavigationViewType(viewType);
        }

        public ViewType ViewType { get; private set; }
        public ViewType NavigationViewType { get; private set; }
        public TableViews.TableViewContext Context { get; set; }

        public override string ToString() => string.Format(Properties.Resources.MainViewNavigationInfo_ToString_Format, ViewType, Context);

        /// <summary>
        /// Looks the type up in the static map and falls back to the type itself, so only Servers2
        /// is redirected.
        /// </summary>
        private ViewType GetNavigationViewType(ViewType viewType)
        {
            if(NavigationViewTypes.TryGetValue(viewType, out var navigationView))
            {
                return navigationView;
            }

            return viewType;
        }
    }
}
