/*
 * Extends the single-item selector to hold a list of selected items, reachable through both typed
 * and untyped ISelectItems calls. Setting the list stores it, raises SelectedItemsChanged and then
 * calls Update, and the OK command is enabled only while the list is non-empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common
{
	public abstract class MultipleGridSelectorViewModel<T> : SingleItemSelectorViewModel<T>, ISelectItems<T>
	{
	    private IList<T> _selectedItems = Array.Empty<T>();

	    protected MultipleGridSelectorViewModel(Func<IEnumerable<T>> getObjectsDelegate)
	        : base(getObjectsDelegate, null)
	    {
	    }
        
        public override bool IsMultiSelect => true;

        public event EventHandler SelectedItemsChanged;

        void ISelectItems.SetSelectedItems(IList items)
        {
            // A non-generic list is cast element by element to T; null stays null and becomes an
            // empty array in SetSelectedItems.
            SetSelectedItems(items as IList<T> ?? items?.Cast<T>().ToArray());
        }

        IList ISelectItems.GetSelectedItems()
        {
            return (IList)GetSelectedItems();
        }

        public void SetSelectedItems(IList<T> items)
	    {
	        _selectedItems = items ?? Array.Empty<T>();
	        OnSelectedItemsChanged();
            Update();
        }

        public IList<T> GetSelectedItems()
	    {
	        return _selectedItems;
	    }

        protected override bool CanExecuteOkCommand()
	    {
	        return GetSelectedItems().Any();
	    }

	    protected virtual void OnSelectedItemsChanged()
	    {
	        SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
	    }
	}
}
