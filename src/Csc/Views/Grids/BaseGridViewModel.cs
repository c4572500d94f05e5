using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Csc.Infrastructure.Bindings;

namespace Csc.Views.Grids
{
    /// <summary>
    /// The rows of a grid (<see cref="Items"/>), with the current row, the selected rows and a
    /// search string that hides the rows not matching it (<see cref="GetIsItemVisible(int)"/>).
    /// </summary>
    public class BaseGridViewModel<T> : IGridViewModel, INotifyPropertyChanged, IViewModel, IBindingSourceService
    {
        private T _current;
        private List<T> _selectedItems = new List<T>();
        private string _searchString = string.Empty;
        private IRowReader _rowReader;

        public BaseGridViewModel()
            : this(null)
        {
        }

        /// <summary>
        /// The rows are <paramref name="items"/> (a new list when null).
        /// </summary>
        public BaseGridViewModel(BindingList<T> items)
        {
            Items = items ?? new BindingList<T>();
            Items.ListChanged += (s, e) => OnStateChanged();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler CurrentChanged;

        public event EventHandler SelectedItemsChanged;

        public event EventHandler StateChanged;

        /// <summary>Raised after <see cref="Refresh"/> changed the rows.</summary>
        public event EventHandler Refreshed;

        /// <summary>
        /// Raised when a search starts: the view showing the rows gives a row reader, so the rows
        /// are searched by the texts the view shows.
        /// </summary>
        public event EventHandler<SearchableEventArgs> Searching;

        /// <summary>
        /// Raised when the rows have errors the view should show (see ActivateError).
        /// </summary>
        public event EventHandler GridError;

        /// <summary>Raised when a row changed its values (see <see cref="OnListItemUpdated"/>).</summary>
        public event EventHandler<ListItemUpdatedEventArgs> ListItemUpdated;

        public BindingList<T> Items { get; }

        IBindingList IBaseGridViewModel.ItemsSource
        {
            get { return Items; }
        }

        public BindingList<T> ItemsSource
        {
            get { return Items; }
        }

        object IBindingSourceService.ItemsSource
        {
            get { return Items; }
        }

        public virtual T Current
        {
            get { return _current; }
            set
            {
                if (EqualityComparer<T>.Default.Equals(_current, value))
                    return;
                _current = value;
                OnPropertyChanged();
                CurrentChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        object IBaseGridViewModel.Current
        {
            get { return Current; }
            set { Current = value is T item ? item : default(T); }
        }

        public string SearchString
        {
            get { return _searchString; }
        }

        public bool IsSearch
        {
            get { return _searchString.Length > 0; }
        }

        public IList<T> GetSelectedItems()
        {
            return _selectedItems.ToArray();
        }

        IList IBaseGridViewModel.GetSelectedItems()
        {
            return (IList)GetSelectedItems();
        }

        public void SetSelectedItems(IEnumerable<T> items)
        {
            var selected = items?.ToList() ?? new List<T>();
            if (selected.SequenceEqual(_selectedItems))
                return;
            _selectedItems = selected;
            SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
            OnStateChanged();
        }

        void IBaseGridViewModel.SetSelectedItems(IEnumerable items)
        {
            SetSelectedItems(items?.OfType<T>());
        }

        /// <summary>
        /// Tells the grid to show the rows' current values (the rows stay).
        /// </summary>
        public void Refresh()
        {
            Items.ResetBindings();
        }

        /// <summary>
        /// Replaces the rows by <paramref name="items"/>, keeping the current row when it is still
        /// among them.
        /// </summary>
        public void Refresh(IEnumerable<T> items)
        {
            var current = _current;
            Items.RaiseListChangedEvents = false;
            Items.Clear();
            foreach (var item in items ?? Enumerable.Empty<T>())
                Items.Add(item);
            Items.RaiseListChangedEvents = true;
            Items.ResetBindings();
            Current = Items.Contains(current) ? current : default(T);
            SetSelectedItems(_selectedItems.Where(Items.Contains));
            OnRefreshed();
            Refreshed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Hides the rows that do not match <paramref name="searchString"/> (see
        /// <see cref="GetIsItemVisible(T)"/>); null or empty shows all.
        /// </summary>
        public void Search(string searchString)
        {
            _searchString = (searchString ?? string.Empty).Trim();
            _rowReader = null;
            if (_searchString.Length > 0)
            {
                var searching = new SearchableEventArgs();
                Searching?.Invoke(this, searching);
                _rowReader = searching.RowReader;
            }
            OnPropertyChanged(nameof(IsSearch));
            OnStateChanged();
        }

        /// <summary>
        /// Whether the row at <paramref name="index"/> is shown.
        /// </summary>
        public bool GetIsItemVisible(int index)
        {
            if (index < 0 || index >= Items.Count)
                return false;
            var columns = _rowReader?.SearchableColumnsInfo;
            if (IsSearch && columns != null && columns.Length > 0)
            {
                return columns.Any(x => (_rowReader.GetDisplayText(index, x) ?? string.Empty)
                    .IndexOf(_searchString, StringComparison.CurrentCultureIgnoreCase) >= 0);
            }
            return GetIsItemVisible(Items[index]);
        }

        /// <summary>
        /// Whether <paramref name="item"/> is shown: with a search, when its text contains the
        /// search string (ignoring case).
        /// </summary>
        protected virtual bool GetIsItemVisible(T item)
        {
            if (!IsSearch)
                return true;
            var text = item?.ToString() ?? string.Empty;
            return text.IndexOf(_searchString, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Tells the listeners that the state changed.
        /// </summary>
        public virtual void Update()
        {
            OnStateChanged();
        }

        protected virtual void OnRefreshed()
        {
        }

        /// <summary>
        /// Tells the listeners that the row at e.Index changed its values.
        /// </summary>
        protected virtual void OnListItemUpdated(ListItemUpdatedEventArgs e)
        {
            ListItemUpdated?.Invoke(this, e);
        }

        /// <summary>
        /// Sets <paramref name="field"/> and raises PropertyChanged when the value differs; true
        /// when it did.
        /// </summary>
        protected bool SetField2<TValue>(ref TValue field, TValue value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<TValue>.Default.Equals(field, value))
                return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Raises GridError.
        /// </summary>
        protected void OnGridError()
        {
            GridError?.Invoke(this, EventArgs.Empty);
        }

        protected void OnStateChanged()
        {
            // The commands a grid offers (add, edit, remove…) follow its rows and selection.
            foreach (var property in GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                .Where(p => typeof(Csc.Infrastructure.Bindings.Commands.ICommand).IsAssignableFrom(p.PropertyType) && p.GetIndexParameters().Length == 0))
            {
                Csc.Infrastructure.Bindings.Commands.CommandExtensions.SetCanExecute(property.GetValue(this) as Csc.Infrastructure.Bindings.Commands.ICommand);
            }
            StateChanged?.Invoke(this, EventArgs.Empty);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
