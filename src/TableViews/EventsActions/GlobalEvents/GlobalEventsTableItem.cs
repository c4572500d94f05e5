/*
 * Grid row for a global event, adding nothing to ResourceTableItem beyond passing the event to its
 * base.
 */
using CentralServer;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.EventsActions.GlobalEvents
{
    public class GlobalEventsTableItem : ResourceTableItem
    {
        public GlobalEventsTableItem(GlobalEvent globalEvent) : base(globalEvent)
        {
        }
    }
}
