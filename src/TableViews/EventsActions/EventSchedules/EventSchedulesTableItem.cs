/*
 * Wraps an EventSchedule as a table row by handing it unchanged to the ResourceTableItem base
 * constructor.
 */
using CentralServer;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventSchedules
{
	public class EventSchedulesTableItem : ResourceTableItem
	{
		public EventSchedulesTableItem(EventSchedule eventSchedule) : base(eventSchedule)
		{
		}
	}
}
