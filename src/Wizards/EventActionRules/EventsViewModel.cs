/*
 * Event counterpart of the actions list. Create opens a new-event dialog in the context of the
 * focused row's resource, and edit opens the focused event's editor. An applied dialog makes the
 * parent configurator query again. After a create, the new event is fetched from the session cache
 * by the dialog's id and handed to EventCreated listeners. ParentViewModel must be assigned before
 * either command runs.
 */
using System;
using System.Linq.Expressions;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Logging;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class EventsViewModel : ItemSourceViewModel<EventGridItem>
    {
        public EventsViewModel()
        {
            CreateEventCommand = new HardCommand(ExecuteCreateEventCommand, CanExecuteCreateEventCommand);
            EditEventCommand = new HardCommand(ExecuteEditEventCommand, CanExecuteEditEventCommand);
        }

        bool CanExecuteCreateEventCommand()
        {
            return true;
        }

        bool CanExecuteEditEventCommand()
        {
            // Disabled when no row is focused or when the focused event is a system object.
            return Current != null && Current.IsEditable;
        }

        void ExecuteCreateEventCommand()
        {
            // With no focused row, resource id 0 is looked up.
            int resourceId = Current?.ResourceId ?? 0;
            Resource resourceContext = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(resourceId);
            CsObjectViewDialogResult createEventResult = Common.Utils.CreateResource<Event>(new ResourceContext { ApplyTo = resourceContext });

            // The re-query comes before the cache lookup and the event. A cancelled dialog changes
            // nothing.
            if (createEventResult.IsApplied)
            {
                ParentViewModel.Query();
                int eventId = createEventResult.Id;
                var newEvent = Globals.CurrentSession.DataReader.GetCachedItem<Event>(eventId);
                OnEventCreated(new CsObjectEventEventArgs<Event>(newEvent));
            }

        }

        void ExecuteEditEventCommand()
        {
            // Relies on the can-execute rule for a non-null Current.
            if(Common.Utils.EditCSObject(Current.Item).IsApplied)
                ParentViewModel.Query();
        }

        public ICommand CreateEventCommand { get; }
        public ICommand EditEventCommand { get; }
        public EventsActionRulesConfiguratorViewModel ParentViewModel { get; set; }

        public event EventHandler<CsObjectEventEventArgs<Event>> EventCreated;
        protected virtual void OnEventCreated(CsObjectEventEventArgs<Event> e)
        {
            // Copying the delegate to a local first means a handler removed between the check and
            // the call cannot cause a null reference.
            var handler = EventCreated;
            if (handler != null)
                handler(this, e);
        }
    }
}
