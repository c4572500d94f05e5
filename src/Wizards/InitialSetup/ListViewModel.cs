/*
 * Wraps a BindingList of resource items in a BindingSource for the grid and tracks one current
 * item. A null list is replaced by an empty one, so ItemsSource is never null. CurrentChanged
 * fires only when SetField reports a real change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Wizards.InitialSetup {
	public class ListViewModel<T> : ViewModel, IListViewModel, ICurrent where T : IResourceTableItem {
		public ListViewModel(BindingList<T> itemsSource = null) {
			if (itemsSource == null) {
				itemsSource = new BindingList<T>();
			}

			this.ItemsSource = new BindingSource(itemsSource, null);
		}

		public BindingSource ItemsSource { get; }

		#region ICurrent

		object ICurrent.Current {
			get => this.Current;
			// Throws InvalidCastException for an object that is not a T.
			set => this.Current = (T)value;
		}

		public event EventHandler CurrentChanged;

		public T Current {
			get => this._current;
			set {
				if (PropertyChangedNotifier.SetField(ref this._current, value)) {
					this.OnCurrentChanged();
				}
			}
		}
		T _current;

		protected virtual void OnCurrentChanged() {
			this.CurrentChanged?.Invoke(this, EventArgs.Empty);
		}

		#endregion
	}
}
