using CentralServer;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
    /// <summary>
    /// Compares schedule items by their Id alone, so an item edited in place still matches its
    /// original.
    /// </summary>
    public class IdEqualityComparer : EqualityComparer
    {
        public IdEqualityComparer()
        {
            Clear<EventScheduleItem>();
            AddProperty<EventScheduleItem, int>(x => x.Id);
        }
    }
}
