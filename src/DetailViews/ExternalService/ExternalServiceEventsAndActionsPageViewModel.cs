/*
 * Holds an external service's target actions and events as two bindable lookup lists. Load casts
 * the resource to an external service and refills both lists from its target action and event
 * lists. It then resets change tracking and updates state.
 */
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
    public class ExternalServiceEventsAndActionsPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Data members

        private ICSObject _resource;
        #endregion

        #region Constructors

        public ExternalServiceEventsAndActionsPageViewModel()
        {
            // Both lists are created once here and the properties are get-only, so Load refills
            // these same instances rather than replacing them.
            Events = new BindingList<ILookupEntry>();
            Actions = new BindingList<ILookupEntry>();
        }
        #endregion

        public BindingList<ILookupEntry> Actions { get; }

        public BindingList<ILookupEntry> Events { get; }

        #region ICSObjectPageViewModel Members

        public void Load(ICSObject resource, ObjectResult? response)
        {
            _resource = resource;
            // The cast throws InvalidCastException if the resource is not an external service.
            var item = (CentralServer.ExternalService)_resource;

            // Each target action or event becomes a lookup entry built from its Id and Title.
            Actions.Reset(item.GetTargetActionList().Select(x => new LookupEntry<string>(x.Id, x.Title)));
            Events.Reset(item.GetTargetEventList().Select(x => new LookupEntry<string>(x.Id, x.Title)));

            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }
        #endregion
    }
}
