/*
 * Editor contract for one custom GSM modem command GridItem, reporting outcome through Cancelled
 * or Saved.
 */
using System;
using Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Items;

namespace Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Editors
{
    public interface IItemEditorViewModel
    {
        GridItem Item { get; set; }

        event EventHandler Cancelled;
        event EventHandler Saved;
    }
}
