using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// Editor for a tags-matched event: the common event fields (type, title, source); no file
    /// names further parameters of this event type.
    /// </summary>
    public class TagsMatchedEventDetailViewModel : EventDetailViewModel
    {
        public TagsMatchedEventDetailViewModel()
            : base(EventTypes.TagsMatchedEvent, UseOption.Optional)
        {
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var evt = (CentralServer.Event)resource;

            // An existing event of another type is left untouched.
            if (!resource.IsNew() && evt.EventType != MyEventType)
                return;

            base.Load(resource, response);

            ResetChanges();
            UpdateState();
        }

        protected override string GenerateTitle()
        {
            var sourceName = GetSource()?.Title;
            var eventName = MyEventType.GetDisplayName();
            return string.Format(Properties.Resources.EventDetailViewModel_GenerateTitle_Format, sourceName, eventName);
        }
    }
}
