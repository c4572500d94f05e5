/*
 * Base list view model holding rows in a BindingList and tracking the focused row, the selection
 * and a search text. SetItems merges a new row set into the existing one, runs Calculate on
 * calculable rows and resets the list. Every reset, add or change notification is forwarded
 * through ListChanged and then re-filters the affected rows by setting IsVisible. Filtering reads
 * row values through the RowReader that a Searching handler places on the event args.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Logging;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class ItemSourceViewModel<T> : CommandViewModel, ICurrent, IItemList, ISearching, ISelectItems<T>, ISearchable
        where T : class, ITableItem
    {
        #region Fields

        /// <summary>
        /// Starts as an empty array, and SetSelectedItems replaces null with one, so
        /// GetSelectedItems never returns null.
        /// </summary>
        private IList<T> _selectedItems = Array.Empty<T>();
        private T _current;
        private string _search;

        #endregion

        public BindingList<T> Items { get; } = new BindingList<T>();

        protected ItemSourceViewModel()
        {
            Items.ListChanged += _items_ListChanged;
        }

        #region ICurrent

        public T Current
        {
            get => _current;

            set
            {
                // CurrentChanged fires only when SetProperty2 reports a change.
                if (SetProperty2(ref _current, value, nameof(Current)))
                {
                    OnFocusedItemChanged();
                }
            }
        }

        object ICurrent.Current
        {
            get => Current;

            // A value of another type throws InvalidCastException here.
            set => Current = (T)value;
        }

        public event EventHandler CurrentChanged;

        #endregion

        #region IList

        IList IItemList.Items => Items;

        #endregion

        #region ISearchable

        public void Search(string criteria)
        {
            _search = criteria;
            // The reset reaches _items_ListChanged, which reruns the filter for every row with the
            // new criteria.
            Items.ResetBindings();
        }

        #endregion

        #region Methods

        public event EventHandler<SearchableEventArgs> Searching;

        public void SetSelectedItems(IList<T> items)
        {
            _selectedItems = items ?? Array.Empty<T>();
            OnSelectedItemsChanged();
            Update();
        }

        IList ISelectItems.GetSelectedItems() => (IList)GetSelectedItems();

        void ISelectItems.SetSelectedItems(IList items)
        {
            SetSelectedItems(items?.Cast<T>().ToList());
        }

        public event EventHandler SelectedItemsChanged;

        public IList<T> GetSelectedItems()
        {
            return _selectedItems;
        }

        public void AddItems(IEnumerable<T> items)
        {
            // Duplicates are not removed here; the hash sets in SetItems collapse them.
            List<T> itemsEnumerable = Items.ToList();
            itemsEnumerable.AddRange(items.ToList());
            SetItems(itemsEnumerable);
        }

        public event EventHandler<ListChangedEventArgs> ListChanged;

        public void Refresh()
        {
            var items = GetSelectedItems();
            // The selection is read before SetItems and written back after it. Writing it back
            // also raises SelectedItemsChanged and calls Update.
            SetItems(Items);
            SetSelectedItems(items);

        }
        public void RemoveItems(IEnumerable<T> items)
        {
            // List-change notifications are suppressed while the rows are removed one by one.
            using (Items.SuspendListChangedEvents(true))
            {
                foreach (var item in items)
                {
                    Items.Remove(item);
                }
            }
        }

        public void SetItems(IEnumerable<T> items)
        {
            // Rows equal in both sets keep their existing instance, missing rows are dropped and
            // new ones are added. For example, current {A,B} and new {B,C} give {B,C} with the old
            // B. The final order follows hash-set enumeration, which need not match the input
            // order.
            HashSet<T> currentData = new HashSet<T>(Items);

            HashSet<T> newData = new HashSet<T>(items);
            List<T> dataToAdd = newData.Except(currentData).ToList();

            foreach (var row in currentData.Except(newData).ToList())
            {
                currentData.Remove(row);
            }
            foreach (var row in dataToAdd)
            {
                currentData.Add(row);
            }

            // Every calculable row recomputes its display text, kept rows included.
            foreach (ICalculatable calculatable in currentData.OfType<ICalculatable>())
            {
            calculatable.Calculate();
            }
            var data = new List<T>(currentData);
            Items.Reset(data);
        }

        private void _items_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnListChanged(e);
            switch (e.ListChangedType)
            {
                case ListChangedType.Reset:
                    // A reset re-filters all rows. Moves and deletions leave visibility untouched.
                    for (int i = 0; i < Items.Count; i++)
                    {
                        ProcessSearch(i);
                    }
                    break;

                case ListChangedType.ItemAdded:
                case ListChangedType.ItemChanged:
                    ProcessSearch(e.NewIndex);
                    break;

                case ListChangedType.ItemMoved:
                case ListChangedType.ItemDeleted:
                    break;
            }
        }

        private void OnFocusedItemChanged()
        {
            CurrentChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnListChanged(ListChangedEventArgs e)
        {
            ListChanged?.Invoke(this, e);
        }

        private void OnSearching(SearchableEventArgs e)
        {
            Searching?.Invoke(this, e);
        }

        private void OnSelectedItemsChanged()
        {
            SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ProcessSearch(int index)
        {
            T item = Items[index];

            // An empty or whitespace search shows every row without raising Searching.
            if (string.IsNullOrWhiteSpace(_search))
            {
                item.IsVisible = true;
                return;
            }

            string[] searchList = SearchHelpers.ParseSearchText(_search);

            SearchableEventArgs e = new SearchableEventArgs();
            // Searching is raised once for each row filtered. CalculateVisibility reads that row
            // by index through the RowReader a handler set.
            OnSearching(e);

            item.IsVisible = SearchHelpers.CalculateVisibility(e.RowReader, index, searchList);
        }

        #endregion
    }
}
