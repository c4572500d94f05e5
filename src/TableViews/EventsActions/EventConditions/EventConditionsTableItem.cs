/*
 * Wraps an EventCondition as a grid row that exposes its server id. A 0 id is kept as null, so the
 * server column gets no value.
 */
using CentralServer;
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventConditions
{
    public class EventConditionsTableItem : ResourceTableItem
    {
        public EventConditionsTableItem(EventCondition condition) : base(condition)
        {
            if (condition.ServerId != 0)
            {
                ServerId = condition.ServerId;
            }
        }
        public int? ServerId { get; }
    }
}
