using CentralServer;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
    /// <summary>
    /// Compares schedule items by what an update request writes: the Id, the resource and the
    /// time range.
    /// </summary>
    public class UpdateEqualityComparer : EqualityComparer
    {
        public UpdateEqualityComparer()
        {
            Clear<EventScheduleItem>();
            AddProperty<EventScheduleItem, int>(x => x.Id);
            AddProperty<EventScheduleItem, int>(x => x.ResourceId);
            AddProperty<EventScheduleItem, int>(x => x.TimeFrom);
            AddProperty<EventScheduleItem, int>(x => x.TimeTo);
        }
    }
}
