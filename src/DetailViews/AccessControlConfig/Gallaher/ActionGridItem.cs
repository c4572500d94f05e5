/*
 * Wraps one Action for the actions grid: the display columns read through to the Action, and IsNew
 * marks an item not yet applied.
 */
using System;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
    public class ActionGridItem
    {
        public Action Action { get; set; }
        public bool IsNew { get; set; }
        public string Title => Action.Title;
        public int? Priority => Action.Priority;
        public string Type => Action.Type;
        public string Message => Action.Message;
    }
}
