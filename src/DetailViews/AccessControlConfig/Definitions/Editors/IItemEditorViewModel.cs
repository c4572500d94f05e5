/*
 * Definition editor contract: an editable Item plus Cancelled and Saved events.
 */
using System;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors
{
    interface IItemEditorViewModel
    {
        Item Item { get; set; }

        event EventHandler Cancelled;
        event EventHandler Saved;
    }
}
