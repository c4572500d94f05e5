/*
 * Wraps a server Event as a grid row with its event type, source id and resource parameter id.
 * Zero ids become null. Global events never carry a resource parameter id, even when the server
 * sets one.
 */
using CentralServer;
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Events
{
    public class EventsTableItem : ResourceTableItem
    {
        public EventsTableItem(Event @event) : base(@event)
        {
            EventType = @event.EventType;
            if (@event.SourceId != 0)
            {
                SourceId = @event.SourceId;
            }
            if (@event.ResourceParameterId != 0 && @event.EventType != EventTypes.Global)
            {
                ResourceParameterId = @event.ResourceParameterId;
            }
        }

        public EventTypes EventType { get; private set; }

        public int? ResourceParameterId { get; private set; }

        public int? SourceId { get; private set; }
    }
}
