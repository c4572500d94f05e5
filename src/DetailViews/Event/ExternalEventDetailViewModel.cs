/*
 * Binds the external event's Identifier to a change-tracked field. Load copies it in only for
 * events of this type, the rule rejects blank values, and Save writes it back after the base class
 * saves the common settings.
 */
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// Edits an external event: an event raised from outside the system under an identifier that
    /// is kept on the event itself.
    /// </summary>
    public class ExternalEventDetailViewModel : EventDetailViewModel
    {
        private string _eventId;

        public ExternalEventDetailViewModel()
            : base(EventTypes.External, UseOption.Optional)
        {
            // Null, empty and whitespace-only identifiers all fail.
            AddValidationRule(() => EventId, () => this, x => !string.IsNullOrWhiteSpace(x.EventId),
                x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string EventId
        {
            get => _eventId;
            set => SetField2(ref _eventId, value);
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var evt = (CentralServer.Event)resource;

            // An existing event of another type is left untouched; a new one starts empty.
            if (!resource.IsNew() && evt.EventType != MyEventType)
                return;

            base.Load(resource, response);

            // A new event of another type gets null here, so validation reports it as empty until
            // the user types an identifier.
            _eventId = evt.EventType == MyEventType ? evt.Identifier : null;

            // Resetting after the field is set makes the loaded identifier the baseline, so
            // loading alone does not mark the page changed.
            ResetChanges();
            Update();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var evt = (CentralServer.Event)resource;
            evt.Identifier = EventId;
        }

        protected override string GenerateTitle()
        {
            // A missing source yields null, which string.Format renders as an empty part of the
            // title.
            string sourceName = GetSource()?.Title;
            string eventTypeName = MyEventType.GetDisplayName();
            return string.Format(Properties.Resources.ExternalEventDetailViewModel_GenerateTitle_Format, sourceName, eventTypeName);
        }
    }
}
