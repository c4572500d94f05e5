/*
 * Item is typed as object here, so implementations and callers cast it to the concrete element.
 */
using System;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors
{
    interface IItemEditorViewModel
    {
        object Item { get; set; }

        event EventHandler Cancelled;
        event EventHandler Saved;
    }
}
