/*
 * Backs a list of action rows with two commands. Create opens a dialog for a new action in the
 * context of the focused row's resource, and edit opens the focused action's editor. After either
 * dialog is applied, the parent configurator is asked to query again. After a create, the new
 * action is read from the session cache by the id the dialog returned and passed to ActionCreated
 * listeners. ParentViewModel must be set before either command runs.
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
    public class ActionsViewModel : ItemSourceViewModel<ActionGridItem>
    {
        public ActionsViewModel()
        {
            CreateActionCommand = new HardCommand(ExecuteCreateActionCommand, CanExecuteCreateActionCommand);
            EditActionCommand = new HardCommand(ExecuteEditActionCommand, CanExecuteEditActionCommand);
        }

        public ICommand CreateActionCommand { get; private set; }
        public ICommand EditActionCommand { get; private set; }
        public EventsActionRulesConfiguratorViewModel ParentViewModel { get; set; }

        public event EventHandler<CsObjectEventEventArgs<CentralServer.Action>> ActionCreated;
        protected virtual void OnActionCreated(CsObjectEventEventArgs<CentralServer.Action> e)
        {
            var handler = ActionCreated;
            if (handler != null)
                handler(this, e);
        }

        bool CanExecuteCreateActionCommand()
        {
            return true;
        }

        bool CanExecuteEditActionCommand()
        {
            // Edit is allowed only when a row is focused and its action is not a system object.
            return Current != null && Current.IsEditable;
        }

        void ExecuteCreateActionCommand()
        {
            // With no focused row, resource id 0 is passed to the cache lookup.
            int resourceId = Current?.ResourceId ?? 0;
            Resource resourceContext = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(resourceId);
            CsObjectViewDialogResult createActionResult = Common.Utils.CreateResource<CentralServer.Action>(new ResourceContext { ApplyTo = resourceContext });

            // Nothing further happens when the dialog is not applied. Otherwise the parent
            // re-queries first, and only then is the returned id resolved from the cache and
            // announced.
            if (createActionResult.IsApplied)
            {
                ParentViewModel.Query();
                int actionId = createActionResult.Id;
                var newAction = Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Action>(actionId);
                OnActionCreated(new CsObjectEventEventArgs<CentralServer.Action>(newAction));
            }
        }

        void ExecuteEditActionCommand()
        {
            // Current is not null-checked here, because the can-execute rule already requires it.
            // Only an applied edit triggers a re-query.
            if (Common.Utils.EditCSObject(Current.Item).IsApplied)
                ParentViewModel.Query();
        }
    }
}
