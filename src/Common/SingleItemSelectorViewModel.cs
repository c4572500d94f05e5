using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common
{
  /// <summary>
  /// ViewModel for 'grid selector view' with single item selection.
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public class SingleItemSelectorViewModel<T> : GridSelectorViewModelBase<T>
  {
    readonly Func<IEnumerable<T>> _getObjectsDelegate;
    readonly Func<T, bool> _previewOkFunc;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="getObjectsDelegate"></param>
    /// <param name="previewOkFunc"></param>
    public SingleItemSelectorViewModel(Func<IEnumerable<T>> getObjectsDelegate, Func<T, bool> previewOkFunc = null)
    {
      _getObjectsDelegate = getObjectsDelegate;
      _previewOkFunc = previewOkFunc;
      // Items are loaded here, before any derived constructor body runs. getObjectsDelegate must
      // therefore not be null and must not rely on state that a derived class sets later.
      RefreshData();
    }

    /// <summary>
    /// Constructor over a fixed list of items.
    /// </summary>
    public SingleItemSelectorViewModel(IEnumerable<T> objects, Func<T, bool> previewOkFunc = null)
      : this(() => objects, previewOkFunc)
    {
    }

    /// <summary>
    /// Refreshes the datasource of the grid.
    /// </summary>
    protected void RefreshData()
    {
      // Change events are held back while the list is cleared and refilled, so the grid gets one
      // update instead of one per item.
      using (Items.SuspendListChangedEvents())
        {
          Items.Clear();
          foreach (var item in _getObjectsDelegate())
            {
              Items.Add(item);
            }
        }
    }

    /// <summary>
    /// Tells, whether the Ok command can be executed or not.
    /// Returns whether an item has been selected and accepted by the preview function.
    /// </summary>
    protected override bool CanExecuteOkCommand()
    {
      // When there is no preview function, any selected item enables Ok.
      return Current != null && (_previewOkFunc == null || _previewOkFunc(Current));
    }
  }
}
