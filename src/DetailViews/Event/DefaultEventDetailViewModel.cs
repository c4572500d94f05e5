/*
 * Fallback detail model for events of Undefined type, created with UseOption.None. Load only
 * delegates to the base and resets change tracking. The source cannot be changed here, and the
 * title combines the source title with the event type's display name.
 */
using CentralServer;
using Csc.Data.Localization;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    using Event = CentralServer.Event;

    public class DefaultEventDetailViewModel : EventDetailViewModel
    {
        public DefaultEventDetailViewModel() : base(EventTypes.Undefined, UseOption.None)
        {
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var data = (Event) resource;

            base.Load(resource, response);

            ResetChanges();
            UpdateState();
        }

        protected override bool CanExecuteChangeSourceCommand()
        {
            // Always false, so the change-source button stays disabled.
            return false;
        }

        protected override string GenerateTitle()
        {
            var sourceName = GetSource()?.Title;
            var eventName = MyEventType.GetDisplayName();
            return string.Format(Garvanex.Shell.Properties.Resources.EventDetailViewModel_GenerateTitle_Format, sourceName,
                eventName);
        }
    }
}
