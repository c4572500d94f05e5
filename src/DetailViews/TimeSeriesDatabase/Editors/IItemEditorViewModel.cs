/*
 * Editor contract for one time series database Item, ending with a Cancelled or Saved event.
 */
using System;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors
{
    public interface IItemEditorViewModel
    {
        Item Item { get; set; }

        event EventHandler Cancelled;
        event EventHandler Saved;
    }
}
