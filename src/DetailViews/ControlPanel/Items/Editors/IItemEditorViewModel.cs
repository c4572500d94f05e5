/*
 * Internal editor contract for one control panel Item, with Cancelled and Saved events.
 */
using System;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel.Items.Editors
{
    internal interface IItemEditorViewModel
    {
        Item Item { get; set; }

        event EventHandler Cancelled;
        event EventHandler Saved;
    }
}
