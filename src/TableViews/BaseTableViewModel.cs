/*
 * Turns rows supplied by a subclass into a filtered, searchable table for a grid. RefreshAsync
 * calls GetDataAsync and loads the result into Items, or SetData loads rows the caller supplies.
 * DoRefreshFilters then sets each item's IsVisible from GetItemVisible, the search text and the
 * activated filters, and a background pass recomputes filter captions and counts afterwards. A
 * nesting counter brackets batched changes, so BeginUpdate and EndUpdate fire only at the
 * outermost level. Setting the current item, changing the selection and refreshing filters each
 * run inside such a bracket.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevExpress.Utils.Menu;

using Garvanex.Controls.NavBar;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Exceptions;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.TableViews
{
	/// <summary>
	/// T must be a class implementing ITableItem because each filter pass writes IsVisible on the
	/// items and notifications read their Status.
	/// </summary>
	public abstract class BaseTableViewModel<T> : ChangeableViewModel,
	                                              ITableViewModel, ICurrent, ISelectItems<T>
		where T : class, ITableItem
	{
		private readonly UserAction _clearAllFiltersCommand;
		private readonly HardCommand _itemDefaultCommand;
		protected readonly ServiceProvider ServiceProvider = new ServiceProvider();
		private T _current;
		private bool _isEnabled = true;
		private string _searchString;
		/// <summary>
		/// Never null: it starts as an empty array and SetSelectedItems turns null into an empty
		/// array, so SelectedCount can read Count directly.
		/// </summary>
		private IList<T> _selectedItems = Array.Empty<T>();
		/// <summary>
		/// Depth of nested OnBeginUpdate/OnEndUpdate calls; zero means no batch is open, so every
		/// OnBeginUpdate must be matched by exactly one OnEndUpdate.
		/// </summary>
		private int _updateCounter;

		protected BaseTableViewModel()
		{
			// The base CanExecuteNavigateToItemCommand returns false, so this command stays
			// disabled unless a subclass overrides it.
			_itemDefaultCommand = new HardCommand(ExecuteNavigateToItemCommand, CanExecuteNavigateToItemCommand);

			_clearAllFiltersCommand = new UserAction(ExecuteClearAllFiltersCommand, CanExecuteClearAllFiltersCommand)
			{
				Text = Resources.TableViewModel_ClearAllFilters_Text,
			};

			ClearSelectionCommand = new UserAction(ExecuteClearSelectionCommand, CanExecuteClearSelectionCommand)
			{
				Text = Resources.TableViewModel_ClearSelection_Text,
				ActionType = UserActionType.ClearSelection,
				IsDefault = true,
			};

			// Field initializers have already created Filters and Items, so these subscriptions
			// are in place before any subclass adds filters; each added filter then gets its
			// PropertyChanged handler attached.
			Filters.CollectionChanged += FiltersCollectionChanged;
			StateChanged += TableViewModel_Updating;
			SelectedItemsChanged += TableViewModel_SelectedItemsChanged;

			// ItemsSource wraps the same Items instance; Items is get-only, so later loads reset
			// its contents instead of replacing the list.
			ItemsSource = new BindingSource(Items, null);
			Context = new TableViewContext(new List<string>());
		}

		public ObservableCollection<UserAction> Actions { get; } = new NonResetableObservableCollection<UserAction>();
		public ObservableCollection<TableFilter<T>> Filters { get; } = new NonResetableObservableCollection<TableFilter<T>>();
		public BindingList<T> Items { get; } = new BindingList<T>();
		public UiCommand ClearAllFiltersCommand => _clearAllFiltersCommand;

		public T Current
		{
			get => _current;
			set
			{
				// The rest runs only when SetProperty reports a change, so setting the same item
				// twice raises CurrentChanged once.
				if (!SetProperty(ref _current, value)) return;

				// The bracket makes Update and CurrentChanged appear as one batch to
				// BeginUpdate/EndUpdate listeners.
				OnBeginUpdate();
				Update();
				OnCurrentChanged();
				OnEndUpdate();
			}
		}

		public bool IsEnabled
		{
			get => _isEnabled;
			set => SetProperty2(ref _isEnabled, value);
		}

		public bool IsError { get; set; }

		[NotifyPropertyChanged(false)]
		public bool IsFiltered
		{
			get
			{
				// Search text alone counts as filtering even when no filter is activated, but
				// whitespace-only text does not.
				if (!string.IsNullOrWhiteSpace(_searchString)) return true;

				return Filters.Any(x => x.IsActivated);
			}
		}

		public ICommand ItemDefaultCommand => _itemDefaultCommand;

		[NotifyPropertyChanged(false)]
		public int SelectedCount => _selectedItems.Count;

		protected UserAction ClearSelectionCommand { get; }

		[NotifyPropertyChanged(false)]
		public TimeSpan RefreshTime { get; private set; }

		[NotifyPropertyChanged(false)]
		public bool IsUpdating { get; private set; }

		public BindingSource ItemsSource { get; }

		[NotifyPropertyChanged(false)]
		public bool IsSearch => IsFiltered;

		public bool GetIsItemVisible(int index) => Items[index].IsVisible;

		public event EventHandler Refreshed;
		public event EventHandler<ListItemUpdatedEventArgs> ListItemUpdated;

		object ICurrent.Current
		{
			get => Current;
			// The cast throws InvalidCastException for a value that is not a T; null passes
			// through.
			set => Current = (T)value;
		}

		public event EventHandler CurrentChanged;

		void ISelectItems.SetSelectedItems(IList items)
		{
			// An IList<T> is used as it is; any other list is cast element by element into a new
			// array, and null stays null and becomes empty in SetSelectedItems.
			SetSelectedItems(items as IList<T> ?? items?.Cast<T>().ToArray());
		}

		IList ISelectItems.GetSelectedItems() => (IList)GetSelectedItems();

		public void SetSelectedItems(IList<T> items)
		{
			// An IList<T> argument is stored by reference, not copied, so SelectedCount follows
			// later changes the caller makes to it.
			_selectedItems = items ?? Array.Empty<T>();

			OnBeginUpdate();
			// SelectedItemsChanged fires before Update, so the clear-selection caption is already
			// rewritten when Update runs.
			OnSelectedItemsChanged();
			Update();
			OnEndUpdate();
		}

		public event EventHandler SelectedItemsChanged;

		public IList<T> GetSelectedItems() => _selectedItems;

		public async Task<bool> RefreshAsync(CancellationToken cancellationToken = default)
		{
			// A disabled view reports failure without fetching anything.
			if (!IsEnabled) return false;

			var sw = Stopwatch.StartNew();

			// The yield hands control back to the caller before any loading work starts; the rest
			// continues as a continuation.
			await Task.Yield();

			// IsUpdating and Update come before the fetch, and the finally block resets them and
			// records RefreshTime even if the load throws.
			IsUpdating = true;
			Update();

			try
			{
				await RefreshDataAsync(new GetDataOptions { IsAutoRefresh = false }, cancellationToken);
				// RefreshDataAsync catches every exception, including cancellation, and sets
				// IsError, so a cancelled or failed load returns false here.
				return !IsError;
			}
			finally
			{
				IsUpdating = false;
				RefreshTime = sw.Elapsed;
				Update();
			}
		}

		public void Reset()
		{
			// Only the rows are cleared; filters, search text, selection and Current keep their
			// values.
			Items.Clear();
		}

		public virtual IList<string> GetPath()
		{
			// With no Context a new empty list is returned on each call, so changes made to it are
			// not kept.
			return Context == null
				? new List<string>()
				: Context.Path;
		}

		public TableViewContext Context { get; set; }


		public void Search(string criteria) => SetSearchString(criteria, true);

		/// <summary>
		/// With shouldRefresh false the text is stored for the next filter pass, although
		/// IsFiltered already reflects it.
		/// </summary>
		public void SetSearchString(string search, bool shouldRefresh)
		{
			_searchString = search;

			if (shouldRefresh)
				RefreshFilters();
		}

		[NotifyPropertyChanged(false)]
		public Notification Notification { get; protected set; }

		[NotifyPropertyChanged(false)]
		public bool SupportsNotification { get; protected set; }

		public TService GetService<TService>() => ServiceProvider.GetService<TService>();
		public event EventHandler BeginUpdate;

		public virtual bool CanGetContextPopupMenu() => false;

		public virtual void ConfigureServices()
		{
		}

		public event EventHandler<DataRefreshEventArgs> DataRefreshed;
		public event EventHandler EndUpdate;
		public event EventHandler<ExportToCsvEventArgs> ExportToCsv;

		public virtual DXPopupMenu GetContextPopupMenu(Control owner) => null;

		public event EventHandler ResetAutoFit;
		public event EventHandler<SearchableEventArgs> Searching;

		protected bool CanExecuteClearSelectionCommand() => SelectedCount > 0;

		protected virtual bool CanExecuteNavigateToItemCommand(object item) => false;

		protected virtual Notification CreateErrorNotification()
		{
			// The error notification shows a fixed critical mark and no warning, whatever the rows
			// contain.
			return new Notification { CriticalText = "!", WarningText = null };
		}

		protected UserAction CreateExportToCsvAction()
		{
			return new UserAction(ExecuteExportToCsvCommand, CanExecuteExportToCsvCommand)
			{
				Text = Resources.AuditJournal_Export_to_CSV,
				ActionType = UserActionType.Other,
				Tag = "Export",
			};
		}

		protected virtual Notification CreateNotification()
		{
			// Counts cover all rows, hidden ones included; for example 3 critical rows and none
			// with warnings give CriticalText "3" and WarningText null.
			var a = Items.Count(x => x.Status == TableItemStatus.Critical);
			var w = Items.Count(x => x.Status == TableItemStatus.Warning);

			return new Notification
			{
				CriticalText = a == 0 ? null : a.ToString(),
				WarningText = w == 0 ? null : w.ToString()
			};
		}

		protected class GetDataOptions
		{
			public bool IsAutoRefresh { get; set; }
		}

		protected class GetDataResponse
		{
			public GetDataResponse(List<T> data)
			{
				Data = data;
			}

			public GetDataResponse(List<T> data, string caption, bool switched = false) : this(data)
			{
				Caption = caption;
				Switched = switched;
			}

			public string Caption { get; }
			public bool Switched { get; }

			public bool IsSorted { get; set; }
			public bool HasChanges { get; set; } = true;
			public List<T> Data { get; set; }
		}

		/// <summary>
		/// A response with null Data counts as a failure: RefreshDataAsync marks IsError and keeps
		/// or clears rows depending on IsAutoRefresh.
		/// </summary>
		protected abstract Task<GetDataResponse> GetDataAsync(GetDataOptions context,
		                                                      CancellationToken cancellationToken);


		protected virtual void ExecuteNavigateToItemCommand(object item)
		{
		}

		/// <summary>
		/// Subclasses return false to hide an item before search and filters are checked.
		/// </summary>
		protected virtual bool GetItemVisible(T item) => true;

		protected void OnExportToCsv(ExportToCsvEventArgs eventArgs)
		{
			ExportToCsv?.Invoke(this, eventArgs);
		}

		protected virtual void OnListItemUpdated(ListItemUpdatedEventArgs e)
		{
			ListItemUpdated?.Invoke(this, e);
		}

		protected virtual void OnListItemUpdated(int index)
		{
			OnListItemUpdated(new ListItemUpdatedEventArgs(index));
		}

		protected virtual void OnRefreshed()
		{
			Refreshed?.Invoke(this, EventArgs.Empty);
		}

		protected virtual void OnResetAutoFit()
		{
			ResetAutoFit?.Invoke(this, EventArgs.Empty);
		}

		protected virtual void OnSearching(SearchableEventArgs e)
		{
			Searching?.Invoke(this, e);
		}

		protected virtual void OnSelectedItemsChanged()
		{
			SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
		}

		protected void RefreshFilters()
		{
			// The pass runs through ScheduledAction rather than inline; when it runs it also
			// resets the list bindings.
			ScheduledAction.PostOnce(RefreshFiltersInternal);
		}

		protected void SetData(List<T> data, CancellationToken cancellationToken = default)
		{
			var sw = Stopwatch.StartNew();

			IsError = false;

			// Loading, the filter pass and DataRefreshed all run inside the suspension scope, so
			// DataRefreshed handlers run before it is disposed.
			using (Items.SuspendListChangedEvents())
			{
				Items.Reset(data);
				// Passing false skips ResetBindings here, unlike filter refreshes that come
				// through RefreshFilters.
				DoRefreshFilters(false, cancellationToken);
				OnDataRefreshed(data, true, cancellationToken);
				UpdateNotification();
			}
		}

		protected void UpdateNotification()
		{
			// DoUpdateNotification checks the flag again because it runs later, after the posted
			// action is executed.
			if (!SupportsNotification) return;

			ScheduledAction.PostOnce(DoUpdateNotification);
		}

		private bool CanExecuteClearAllFiltersCommand()
		{
			return Filters.Any(filter => filter.IsActivated);
		}

		private bool CanExecuteExportToCsvCommand() => Items.Any(x => x.IsVisible);

		private void DoRefreshFilters(bool reset, CancellationToken cancellationToken)
		{
			OnBeginUpdate();

			// ProcessFilters must come first: it sets each filter's IsVisible, which decides which
			// filters get counts, and each item's IsVisible, which the counts read.
			ProcessFilters();
			// Not awaited: counts and captions update later, over copies of the filter and item
			// lists taken now.
			UpdateFiltersAsync(Filters.Where(x => x.IsVisible).ToList(), Items.ToList(), cancellationToken);

			if (reset)
			{
				Items.ResetBindings();
			}

			NotifyProperties(false);

			OnEndUpdate();
		}

		private void DoUpdateNotification()
		{
			if (!SupportsNotification) return;

			Notification = IsError ? CreateErrorNotification() : CreateNotification();
			Update();
		}

		private void ExecuteClearAllFiltersCommand()
		{
			// Each IsActive change also triggers FilterPropertyChanged, so every deactivated
			// filter schedules its own refresh besides the one below.
			foreach (var filter in Filters)
			{
				filter.IsActive = false;
			}

			RefreshFilters();
		}

		private void ExecuteClearSelectionCommand() => SetSelectedItems(null);

		private void ExecuteExportToCsvCommand()
		{
			string path = null;

			// If the dialog is cancelled, ExportToCsv is not raised.
			if (!SelectSaveAsCsvFilename(ref path)) return;

			ExportToCsvEventArgs eventArgs = new ExportToCsvEventArgs { Path = path };

			OnExportToCsv(eventArgs);
		}

		private void FilterPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only IsActive triggers a pass, so the Text and IsEnabled writes in
			// UpdateFiltersAsync do not schedule another refresh.
			if (e.PropertyName == nameof(TableFilter<T>.IsActive))
				RefreshFilters();
		}

		private void FiltersCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					foreach (var item in e.NewItems.Cast<TableFilter<T>>())
					{
						item.PropertyChanged += FilterPropertyChanged;
					}

					break;

				case NotifyCollectionChangedAction.Remove:
					foreach (var item in e.OldItems.Cast<TableFilter<T>>())
					{
						item.PropertyChanged -= FilterPropertyChanged;
					}

					break;

				case NotifyCollectionChangedAction.Replace:
				case NotifyCollectionChangedAction.Move:
				case NotifyCollectionChangedAction.Reset:
					// Only single adds and removes are handled, which keeps each filter's
					// PropertyChanged subscription attached exactly while it is in the collection.
					throw new CscException("Unsupported operation");

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private void OnBeginUpdate()
		{
			// Post-increment fires BeginUpdate only on the step from 0 to 1; for example,
			// SetSelectedItems opens a batch (0→1, fires), a nested UpdateActions goes 1→2 and
			// back without events, and the outer end (1→0) fires EndUpdate.
			if (_updateCounter++ != 0) return;

			BeginUpdate?.Invoke(this, EventArgs.Empty);
		}

		private void OnCurrentChanged()
		{
			CurrentChanged?.Invoke(this, EventArgs.Empty);
		}

		private void OnDataRefreshed(IList<T> data, bool dataChanged, CancellationToken cancellationToken)
		{
			DataRefreshed?.Invoke(this, new DataRefreshEventArgs(data, dataChanged, cancellationToken));
		}

		private void OnEndUpdate()
		{
			if (--_updateCounter != 0) return;

			EndUpdate?.Invoke(this, EventArgs.Empty);
		}

		private void ProcessFilters()
		{
			string[] searchCriterias = null;
			SearchableEventArgs searching = null;
			if (!string.IsNullOrWhiteSpace(_searchString))
			{
				// Searching is raised only for non-blank text; if no handler supplies a RowReader
				// with searchable columns, the search text hides nothing.
				searchCriterias = _searchString?.ParseSearchText();
				searching = new SearchableEventArgs();
				OnSearching(searching);
			}

			foreach (var filter in Filters)
			{
				// A filter without GetIsApplicable is treated as applicable.
				filter.IsVisible = filter.GetIsApplicable?.Invoke() ?? true;
			}

			// Activated filters combine with AND: an item must pass every one, and checking stops
			// at the first that rejects it.
			var activeFilters = Filters.Where(x => x.IsActivated).ToArray();

			for (int index = 0; index < Items.Count; index++)
			{
				var item = Items[index];
				var isVisible = GetItemVisible(item);

				if (isVisible)
				{
					if (searching != null && searching.RowReader?.SearchableColumnsInfo?.Length > 0)
						isVisible = SearchHelpers.CalculateVisibility(searching.RowReader, index, searchCriterias);

					if (isVisible)
					{
						foreach (var filter in activeFilters)
						{
							isVisible = filter.GetIsItemVisible(item);
							if (!isVisible) break;
						}
					}
				}

				// Every item is written on each pass, so results from an earlier pass never
				// linger.
				item.IsVisible = isVisible;
			}
		}

		private async Task RefreshDataAsync(GetDataOptions options, CancellationToken cancellationToken = default)
		{
			// A null options argument throws before the try block, so it is not turned into
			// IsError.
			if (options == null) throw new ArgumentNullException(nameof(options));

			try
			{
				var sw = Stopwatch.StartNew();

				var result = await GetDataAsync(options, cancellationToken);

				if (result.Data is null)
				{
					// An automatic refresh keeps the previous rows on failure; a manual refresh
					// clears them. In both cases no notification update is scheduled here.
					if (!options.IsAutoRefresh)
						Items.Clear();

					IsError = true;
					return;
				}

				IsError = false;

				using (Items.SuspendListChangedEvents())
				{
					Items.Reset(result.Data);
					DoRefreshFilters(false, cancellationToken);
					OnDataRefreshed(result.Data, true, cancellationToken);
					UpdateNotification();
				}
			}
			catch (Exception)
			{
				// Same failure handling as for null data, covering GetDataAsync exceptions and
				// cancellation.
				if (!options.IsAutoRefresh)
					Items.Clear();

				IsError = true;
			}
		}

		private void RefreshFiltersInternal()
		{
			DoRefreshFilters(true, CancellationToken.None);
		}

		private static bool SelectSaveAsCsvFilename(ref string fileName)
		{
			var sfd = new SaveFileDialog
			{
				Filter = Resources.Csv_Filename_Filter,
				Title = Resources.Csv_Filename_SaveAs,
			};

			if (sfd.ShowDialog() != DialogResult.OK)
				return false;

			fileName = sfd.FileName;
			return true;
		}

		private void TableViewModel_SelectedItemsChanged(object sender, EventArgs e)
		{
			// For example, 2 selected out of 10 rows passes "2" and 10 to the format; the total
			// includes hidden rows.
			ClearSelectionCommand.Text = string.Format(
				Resources.TableViewModel_SelectedCount_Format, $"{SelectedCount.ToString(CultureInfo.InvariantCulture)}", Items.Count);
		}

		private void TableViewModel_Updating(object sender, EventArgs e)
		{
			// Runs on every StateChanged so each action re-evaluates whether it can execute.
			UpdateActions();
		}

		private void UpdateActions()
		{
			OnBeginUpdate();

			foreach (var item in Actions)
			{
				((UiCommand)item)?.RaiseCanExecuteChanged();
			}

			OnEndUpdate();
		}

		/// <summary>
		/// One thread-pool count runs per visible filter, plus one for all visible rows; the
		/// results are applied after the awaits, which resume on the caller's synchronization
		/// context if there is one.
		/// </summary>
		private async void UpdateFiltersAsync(IList<TableFilter<T>> filters,
		                                      IList<T> items,
		                                      CancellationToken cancellationToken)
		{
			try
			{
				var tasks = new List<Task<int>>();

				foreach (var filter in filters)
				{
					// A filter's count is the number of rows that are both visible and accepted by
					// it; for example, if 8 rows are visible and the filter accepts 3 of them, its
					// count is 3.
					var task = Task.Run(() => items.Count(x => x.IsVisible && filter.GetIsItemVisible(x)), cancellationToken);
					tasks.Add(task);
				}

				var countAllTask = Task.Run(() => items.Count(x => x.IsVisible), cancellationToken);

				await Task.WhenAll(tasks);
				var filteredCount = await countAllTask;

				// Tasks were added in filter order, so the same index pairs each count with its
				// filter.
				for (var index = 0; index < tasks.Count; index++)
				{
					var task = tasks[index];
					var filter = filters[index];

					var count = await task;

					filter.Text = filter.ComposeText(count);
					// A filter with no matches stays enabled if it is always enabled or currently
					// activated, so it can still be switched off.
					filter.IsEnabled = filter.IsAlwaysEnabled || count > 0 || filter.IsActivated;
				}

				// The caption shows the total number of visible rows, for example 8.
				_clearAllFiltersCommand.Text = string.Format(Resources.TableViewModel_RefreshFilters_Text_Format, filteredCount);
				_clearAllFiltersCommand.RaiseCanExecuteChanged();
			}
			catch (OperationCanceledException)
			{
			}
		}

		public class DataRefreshEventArgs : EventArgs
		{
			public DataRefreshEventArgs(IList<T> data, bool dataChanged, CancellationToken cancellationToken)
			{
				Data = data;
				// Calls made from this class always pass true.
				DataChanged = dataChanged;
				CancellationToken = cancellationToken;
			}

			public CancellationToken CancellationToken { get; }
			public bool DataChanged { get; }
			public IList<T> Data { get; }
		}
	}
}
