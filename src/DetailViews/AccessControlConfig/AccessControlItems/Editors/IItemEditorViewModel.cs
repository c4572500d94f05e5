/*
 * Editor contract holding one Item and reporting the outcome through Cancelled or Saved.
 */
using System;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems.Editors
{
    interface IItemEditorViewModel
    {
        Item Item { get; set; }

        event EventHandler Cancelled;
        event EventHandler Saved;
    }
}
