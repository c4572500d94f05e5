/*
 * Drives a dialog that edits event-to-action rules for one server, tying together three lists:
 * available events, available actions and the current rules. Load fetches all three lists and
 * keeps cloned rules as a baseline; Query re-fetches and merges the user's pending edits with
 * server data. Commands built in the constructor change rule rows in place or add and remove rows,
 * and any change of selection in a list re-evaluates which commands are enabled. The dialog counts
 * as changed when the current rules differ from the baseline. OK raises Saving, sends an update
 * request built from that difference, and closes only on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using static Garvanex.Shell.Helpers.Constants;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public partial class EventsActionRulesConfiguratorViewModel : DialogViewModel
    {
        /// <summary>
        /// Entity lookup passed to GetDefaultActionParameterId when an action is set on a rule, and
        /// used by the server-membership and parameter helpers.
        /// </summary>
        IReadOnlyEntitySet _entitySet;
        /// <summary>
        /// Baseline of rules as last loaded or merged, held as clones so in-place edits to grid
        /// rows do not alter it; both change detection and the update request diff against it.
        /// </summary>
        readonly List<RuleGridItem> _originalItems = new List<RuleGridItem>();

        public EventsActionRulesConfiguratorViewModel()
        {
            Caption = Resources.EventsActionRulesConfiguratorViewModel_Caption;
            ActionsViewModel = new ActionsViewModel { ParentViewModel = this };
            EventsViewModel = new EventsViewModel { ParentViewModel = this };
            RulesViewModel = new RulesViewModel { ParentViewModel = this };

            // The dialog reports changes whenever the baseline and the current rule rows do not
            // compare equal.
            RegisterGetIsChangedDelegate(() => !CollectionHelpers.Compare(_originalItems, RulesViewModel.Items));

            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            AddEventCommand = new HardCommand(ExecuteAddEventCommand, CanExecuteAddEventCommand);
            RemoveEventCommand = new HardCommand(ExecuteRemoveEventCommand, CanExecuteRemoveEventCommand);
            AddActionCommand = new HardCommand(ExecuteAddActionCommand, CanExecuteAddActionCommand);
            ReplaceActionCommand = new HardCommand(ExecuteReplaceActionCommand, CanExecuteReplaceActionCommand);
            RemoveActionCommand = new HardCommand(ExecuteRemoveActionCommand, CanExecuteRemoveActionCommand);

            // Each list's selection drives CanExecute of the commands, so every selection change
            // re-evaluates them.
            ActionsViewModel.SelectedItemsChanged += actionsViewModel_SelectedItemsChanged;
            EventsViewModel.SelectedItemsChanged += eventsViewModel_SelectedItemsChanged;
            RulesViewModel.SelectedItemsChanged += rulesViewModel_SelectedItemsChanged;
        }

        public ActionsViewModel ActionsViewModel { get; }

        public ICommand AddActionCommand { get; }
        public ICommand AddEventCommand { get; }

        public ICommand CancelCommand { get; }

        public EventsViewModel EventsViewModel { get; }

        public ICommand OkCommand { get; }

        public ICommand RemoveActionCommand { get; }
        public ICommand RemoveEventCommand { get; }

        public ICommand ReplaceActionCommand { get; }

        public RulesViewModel RulesViewModel { get; }

        [NotifyPropertyChanged(false)]
        public int ServerId { get; private set; }

        /// <summary>
        /// Stores the server id used when new rules are created, then fills all three lists; if
        /// QueryData fails the lists and baseline stay as they were.
        /// </summary>
        public void Load(int serverId)
        {
            ServerId = serverId;

            List<EventGridItem> eventGridItems;
            List<ActionGridItem> actionGridItems;
            List<RuleGridItem> ruleGridItems;

            if (!QueryData(out eventGridItems, out actionGridItems, out ruleGridItems))
                return;

            // Clones are taken before the rows are handed to the grid so later edits to those rows
            // do not reach the baseline.
            _originalItems.AddRange(ruleGridItems.Select(x => (RuleGridItem)x.Clone()));

            ActionsViewModel.SetItems(actionGridItems);
            EventsViewModel.SetItems(eventGridItems);
            RulesViewModel.SetItems(ruleGridItems);
                 
            Update();
        }

        /// <summary>
        /// Re-fetches from the server and merges it with the current grid rows by rule key, so
        /// pending edits are not simply overwritten by fresh data.
        /// </summary>
        public void Query()
        {
            List<EventGridItem> eventGridItems;
            List<ActionGridItem> actionGridItems;
            List<RuleGridItem> ruleGridItems;

            if (!QueryData(out eventGridItems, out actionGridItems, out ruleGridItems))
                return;
            
            IList<RuleGridItem> updatedItems;
            IList<RuleGridItem> originalItems;
            CollectionHelpers.Merge(RulesViewModel.Items, _originalItems, ruleGridItems,
                RuleGridItem.GetKeyEqualityComparer(), RuleGridItem.GetUpdateEqualityComparer(), 
                out updatedItems, out originalItems);

            // The baseline is replaced by clones of the merged originals so the next diff is made
            // against what the server now holds.
            _originalItems.Clear();
            _originalItems.AddRange(originalItems.Select(x => (RuleGridItem)x.Clone()));

            this.ActionsViewModel.SetItems(actionGridItems);
            this.EventsViewModel.SetItems(eventGridItems);
            this.RulesViewModel.SetItems(updatedItems);
        }

        /// <summary>
        /// Handlers can set Cancel to stop the OK command before anything is sent.
        /// </summary>
        public event EventHandler<CancelEventArgs> Saving;

        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }

        protected virtual bool CanExecuteOkCommand()
        {
            // OK is enabled only when GetHasChanges reports differences, so an unedited dialog
            // cannot be saved.
            return GetHasChanges();
        }

        protected virtual void ExecuteCancelCommand()
        {
            Close(false);
        }

        /// <summary>
        /// Steps run in this order: Saving can cancel, the update is sent, then the dialog closes;
        /// a null result or a nonzero error code leaves it open without a message, and an exception
        /// is shown as an error with the dialog still open.
        /// </summary>
        protected virtual void ExecuteOkCommand()
        {
            var e = new CancelEventArgs();
            OnSaving(e);
            if (e.Cancel)
                return;

            try
            {
                var updateResult = Utils.UpdateObjects(CreateUpdateRequest());
                if (updateResult == null || updateResult.ErrorCode != 0)
                    return;

                Close(true);
            }
            catch (Exception ex)
            {
                DialogUtils.ShowError(ex.Message);
            }
        }

        protected virtual void OnSaving(CancelEventArgs e)
        {
            var handler = Saving;
            if (handler != null)
                handler(this, e);
        }

        private void actionsViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            this.NotifyCommands();
        }

        private bool CanExecuteAddActionCommand()
        {
            // Adding and replacing need exactly one action, since ExecuteAddActionCommand and
            // ExecuteReplaceActionCommand call Single on that selection, plus at least one rule.
            return ActionsViewModel.GetSelectedItems().Count() == 1 && RulesViewModel.GetSelectedItems().Any();
        }

        private bool CanExecuteAddEventCommand()
        {
            return EventsViewModel.GetSelectedItems().Any();
        }

        private bool CanExecuteRemoveActionCommand()
        {
            // Removing an action needs at least one selected rule that reports having an action.
            return RulesViewModel.GetSelectedItems().Any(x => x.GetHasAction());
        }

        private bool CanExecuteRemoveEventCommand()
        {
            return RulesViewModel.GetSelectedItems().Any();
        }

        private bool CanExecuteReplaceActionCommand()
        {
            return ActionsViewModel.GetSelectedItems().Count() == 1 && RulesViewModel.GetSelectedItems().Any();
        }

        /// <summary>
        /// The request is built from the baseline and the current rows, using key equality to match
        /// rules and update equality to find changed ones.
        /// </summary>
        private UpdateRequest CreateUpdateRequest()
        {
            var request = new UpdateRequest();

            request.CreateUpdateRequestObjects(_originalItems, RulesViewModel.Items,
                obj => obj.Rule,
                item => item.Rule,
                RuleGridItem.GetKeyEqualityComparer(),
                RuleGridItem.GetUpdateEqualityComparer());

            return request;
        }

        private void eventsViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            this.NotifyCommands();
        }

        private void ExecuteAddActionCommand()
        {
            var ruleGridItems = RulesViewModel.GetSelectedItems().ToList();
            // Single throws unless exactly one action is selected; the CanExecute check
            // guarantees exactly one.
            var action = ActionsViewModel.GetSelectedItems()
                .Single();

            // Selected rules with ActionId 0 have no action yet and get this action written into
            // them directly.
            var updatedItems = ruleGridItems
                .Where(x => x.Rule.ActionId == 0)
                .ToList();

            // Selected rules that already have an action are reduced to one per event; each of
            // those events gets a new rule with the chosen action beside the existing one.
            var ruleItemsNoAction = ruleGridItems
                .Where(x => x.Rule.ActionId != 0)
                .Distinct(RuleGridItem.EventComparer)
                .ToList();

            foreach (var eventActionRule in updatedItems)
            {
                eventActionRule.Rule.ActionId = action.Item.Id;
                eventActionRule.Rule.TargetId = action.ResourceId;
                eventActionRule.Rule.ActionParameterId = eventActionRule.Rule.GetDefaultActionParameterId(_entitySet);
                eventActionRule.Rule.ActionParameter = action.ActionParameter;
            }

            // New rules get a fresh id from the session generator, copy source and event, and
            // start enabled.
            var addedItems = ruleItemsNoAction
                .Select(map => new EventActionRule
                {
                    Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                    ServerId = ServerId,
                    SourceId = map.Rule.SourceId,
                    EventId = map.Rule.EventId,
                    ActionId = action.Item.Id,
                    TargetId = action.ResourceId,
                    ActionParameter = action.ActionParameter,
                    IsEnabled = true
                })
                .Select(eventActionRule => new RuleGridItem(eventActionRule))
                .ToList();

            foreach (var addedItem in addedItems)
            {
                // The default parameter id is computed after construction because
                // GetDefaultActionParameterId is called on the rule itself.
                addedItem.Rule.ActionParameterId = addedItem.Rule.GetDefaultActionParameterId(_entitySet);
            }

            RulesViewModel.AddItems(addedItems);

            // Both the filled-in rows and the new rows end up selected.
            var newSelectedItems = new List<RuleGridItem>();
            newSelectedItems.AddRange(updatedItems);
            newSelectedItems.AddRange(addedItems);

            RulesViewModel.SetSelectedItems(newSelectedItems);

            RulesViewModel.Refresh();
        }

        /// <summary>
        /// For each selected event, if a rule with the same source and event id already exists, no
        /// duplicate is made; the existing rules are selected instead.
        /// </summary>
        private void ExecuteAddEventCommand()
        {
            var selectedEvents = EventsViewModel.GetSelectedItems().ToList();

            var existingEvents = selectedEvents.Where(e =>
                RulesViewModel.Items.Any(m => m.Rule.SourceId == e.ResourceId && m.Rule.EventId == e.Item?.Id)
            ).ToList();

            // New rules carry only source and event, with no action set, and start enabled.
            var allRulesToAdd = selectedEvents.Where(x => !existingEvents.Contains(x))
                .Select(eventGridItem => new EventActionRule
                {
                    Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                    ServerId = ServerId,
                    SourceId = eventGridItem.ResourceId,
                    EventId = eventGridItem.Item.Id,
                    IsEnabled = true
                })
                .Select(eventActionRule => new RuleGridItem(eventActionRule))
                .ToList();

            var selectedRules = RulesViewModel.Items
                .Where(m => existingEvents.Any(e => m.Rule.SourceId == e.ResourceId && e.Item?.Id == m.Rule.EventId))
                .ToList();

            selectedRules.AddRange(allRulesToAdd);
            RulesViewModel.AddItems(allRulesToAdd);
            RulesViewModel.SetSelectedItems(selectedRules);

            // Focus moves to the first new rule, or to the first existing matching rule when
            // nothing was added.
            RulesViewModel.Current = allRulesToAdd.Any()
                ? allRulesToAdd.FirstOrDefault()
                : selectedRules.FirstOrDefault();
        }

        [Localizable(false)]
        private void ExecuteRemoveActionCommand()
        {
            var ruleGridItems = RulesViewModel.GetSelectedItems().ToList();
            // Counts rows per event, keyed by source and event id joined with an underscore, for
            // example 12 and 5 giving "12_5"; the separator keeps 1 and 25 apart from 12 and 5.
            var ruleGridItemsByEvent = RulesViewModel.Items
                .GroupBy(x => x.Rule.SourceId + "_" + x.Rule.EventId)
                .Select(x => new { Key = x.Key, Value = x.Count() })
                .ToDictionary(x => x.Key, x => x.Value);

            var removeByUpdate = new List<RuleGridItem>();
            var removeByRemove = new List<RuleGridItem>(); 
            // If an event has more rows than are selected, every selected row goes to the remove
            // list; e.g. 3 rows with 2 selected removes both. If all of its rows are selected, the
            // first goes to the update list and the rest to the remove list; e.g. 2 rows with 2
            // selected puts one in each.
            foreach (var ruleGridItem in ruleGridItems.GroupBy(x => x.Rule.SourceId + "_" + x.Rule.EventId))
            {
                if (ruleGridItemsByEvent[ruleGridItem.Key] > ruleGridItem.Count())
                    removeByRemove.AddRange(ruleGridItem);
                else
                {
                    removeByUpdate.AddRange(ruleGridItem.Take(1));
                    removeByRemove.AddRange(ruleGridItem.Skip(1));
                }
            }

            RulesViewModel.RemoveAndClear(removeByRemove, removeByUpdate);
        }

        private void ExecuteRemoveEventCommand()
        {
            // Removes every selected rule row whether or not it has an action.
            RulesViewModel.RemoveItems(RulesViewModel.GetSelectedItems().ToList());
        }

        private void ExecuteReplaceActionCommand()
        {
            var ruleGridItems = RulesViewModel.GetSelectedItems().ToList();
            // Single throws unless exactly one action is selected; the CanExecute check
            // guarantees exactly one.
            var action = ActionsViewModel.GetSelectedItems()
                .Single();

            foreach (var gridItem in ruleGridItems)
            {
                // The target is overwritten on every selected rule even when the action itself is
                // unchanged.
                gridItem.Rule.TargetId = action.ResourceId;

                // Only when the action or its parameter differs are the action id and default
                // parameter id reset, so rows already matching keep their parameter id.
                if (gridItem.Rule.ActionId != action.Item.Id || gridItem.Rule.ActionParameter != action.ActionParameter)
                {
                    gridItem.Rule.ActionId = action.Item.Id;
                    gridItem.Rule.ActionParameterId = gridItem.Rule.GetDefaultActionParameterId(_entitySet);
                    gridItem.Rule.ActionParameter = action.ActionParameter;
                }
            }

            RulesViewModel.Refresh();
        }

        /// <summary>
        /// For an indicator-state-change action this yields one index per indicator state, e.g. 3
        /// states give 0, 1, 2, and nothing if the indicator is not found; any other action type
        /// yields the single value 0.
        /// </summary>
        private static IEnumerable<int> GetActionParameters(CentralServer.Action action, IResource resource, IReadOnlyEntitySet entitySet)
        {
            if (action.ActionType == ActionTypes.IndicatorStateChange)
            {
                Indicator indicator;
                if (entitySet.TryGetItem(resource.Id, out indicator) && indicator != null)
                {
                    for (var index = 0; index < indicator.States.Count; index++)
                    {
                        yield return index;
                    }
                }
            }
            else
            {
                yield return 0;
            }
        }

        private bool GetIsOnServer(IReadOnlyEntitySet entitySet, int id, EventTypes eventType)
        {
            // Warm-boot and cold-boot cluster events on the built-in central server are never
            // counted as being on this server.
            switch ((int)eventType)
            {
                case EventType.EventWarmBootCluster:
                    if (id == SystemId.BuiltInCentralServerId)
                        return false;
                    break;
                case EventType.EventColdBootCluster:
                    if (id == SystemId.BuiltInCentralServerId)
                        return false;
                    break;
            }

            Int32 resourceServerId;
            // An id with no known server, a server id of 0, or one equal to ServerId counts as
            // being on this server.
            if (!entitySet.TryGetServerId(id, out resourceServerId))
                return true;

            return (resourceServerId == 0) || (resourceServerId == ServerId);
        }

        private bool GetIsOnServer(IReadOnlyEntitySet entitySet, int id, ActionTypes actionType)
        {
            Int32 resourceServerId;

            // Same server test as the event overload, but the action type does not affect the
            // result.
            return !entitySet.TryGetServerId(id, out resourceServerId) || 
                (resourceServerId == 0) || 
                (resourceServerId == ServerId);
        }

        private void rulesViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            this.NotifyCommands();
        }
    }
}
