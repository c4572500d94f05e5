using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
    /// <summary>
    /// Represents details presentation model for <see cref="CentralServer.EventSchedule"/> resource.
    /// </summary>
    public class EventScheduleViewModel : ResourceViewModel<CentralServer.EventSchedule>
    {
        /// <summary>
        /// Creates a new instance of <see cref="EventScheduleViewModel"/> class.
        /// </summary>
        public EventScheduleViewModel()
            : base(DatabaseType.Central)
        {
            // This registers the Details page that EventScheduleView provides a view for.
            this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }

        /// <summary>
        /// Fills the <see cref="T:CentralServer.ObjectRequestEx"/> object with data.
        /// </summary>
        /// <param name="request">The <see cref="T:CentralServer.ObjectRequestEx"/> object.</param>
        protected override void FillObjectRequestEx(ObjectRequestEx request)
        {
            // The base call runs first so the request keeps the base's object types; the entries
            // are then added to them.
            base.FillObjectRequestEx(request);

            // This makes the schedule load together with its EventScheduleItem entries.
            request.ObjectTypes.Add(CSObjectTypes.EventScheduleItem);
        }
    }
}
