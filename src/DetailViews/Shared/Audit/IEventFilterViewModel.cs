/*
 * Audit event filter contract: event classes, the full read-only event set, a bindable selection
 * and a flag for showing classes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CentralServer.Audit;

namespace Garvanex.Shell.Views.DetailViews.Shared.Audit
{
    public interface IEventFilterViewModel
    {
        IList<EventClass> Classes { get; }
        BindingList<EventType> SelectedEvents { get; }
        IReadOnlyCollection<EventType> Events { get; }
        bool ShowClasses { get; }
    }
}
