/*
 * Backs a grid of event-action rule rows and edits the rules of the selected rows in bulk. Each
 * command reads the current selection and seeds a picker dialog with any value the selected rules
 * already share. When the dialog is confirmed, it writes the chosen value into every selected rule
 * and calls Refresh. One parameter button (Param1) changes meaning with the single param type
 * common to the selection, and its text and image follow selection changes. ParentViewModel must
 * be set before commands that read ServerId or call Query run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Shell;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Helpers;
using CentralServer;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class RulesViewModel : ItemSourceViewModel<RuleGridItem>
    {
        #region Constructors

        public RulesViewModel()
        {
            // The condition, schedule, timer and reset commands are enabled whenever at least one
            // row is selected.
            SetConditionCommand = new HardCommand(ExecuteSetConditionCommand, CanExecuteSetConditionCommand);
            SetScheduleCommand = new HardCommand(ExecuteSetScheduleCommand, CanExecuteSetScheduleCommand);
            SetTimerCommand = new HardCommand(ExecuteSetTimerCommand, CanExecuteSetTimerCommand);
            ResetCommand = new HardCommand(ExecuteResetCommand, CanExecuteResetCommand);


            Param1Command = new HardCommand(ExecuteParam1Command, CanExecuteParam1Command);
            // The Updating handler is attached before Reset(ParamType.None), so any Updating
            // raised by that reset already reaches it and fills in text and image for the empty
            // state.
            Param1CommandProperty = new ImageTextProperty(null);
            Param1CommandProperty.Updating += Param1CommandProperty_Updating;
            Param1CommandProperty.Reset(ParamType.None);


            SelectedItemsChanged += RulesViewModel_SelectedItemsChanged;
        }
        /// <summary>
        /// Recomputes the shared param type on every selection change, so the parameter button's
        /// value matches the rows now selected.
        /// </summary>
        private void RulesViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            var paramType = GetParamType(GetSelectedItems());
            Param1CommandProperty.Value = paramType;
        }

        #endregion

        #region Commands

        public ICommand Param1Command { get; private set; }
        public ImageTextProperty Param1CommandProperty { get; private set; }

        /// <summary>
        /// Supplies ServerId for channel and condition pickers and Query for reloading after edits;
        /// it is not set by this class.
        /// </summary>
        public EventsActionRulesConfiguratorViewModel ParentViewModel { get; set; }
        public ICommand ResetCommand { get; private set; }
        public ICommand SetConditionCommand { get; private set; }
        public ICommand SetTimerCommand { get; private set; }
        public ICommand SetScheduleCommand { get; private set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Enabled only when GetParamType finds one param type shared by the whole selection, which
        /// also means the selection is not empty.
        /// </summary>
        public bool CanExecuteParam1Command()
        {
            var selection = GetSelectedItems();
            return GetParamType(selection) != ParamType.None;
        }
        public bool CanExecuteResetCommand()
        {
            return GetSelectedItems().Any();
        }
        public bool CanExecuteSetConditionCommand()
        {
            return GetSelectedItems().Any();
        }
        public bool CanExecuteSetScheduleCommand()
        {
            return GetSelectedItems().Any();
        }
        public bool CanExecuteSetTimerCommand()
        {
            return GetSelectedItems().Any();
        }
        /// <summary>
        /// Snapshot and BolidOrion camera channels are picked within the parent's server, while the
        /// other channel types pass a null server. Only the camera case forbids choosing no
        /// channel. If no case matches or the picker is cancelled, result stays false and nothing
        /// is reloaded.
        /// </summary>
        public void ExecuteParam1Command()
        {
            var selection = GetSelectedItems();
            var paramType = GetParamType(selection);
            var result = false;
            switch (paramType)
            {
                case ParamType.ChannelForSnapshot:
                    result = UpdateChannel(selection, ParentViewModel.ServerId, allowNone: true);
                    break;
                case ParamType.ChannelForSendEventToClient:
                case ParamType.ChannelForCreateBookmark:
                    result = UpdateChannel(selection, null, allowNone: true);
                    break;
                case ParamType.ChannelForBolidOrionCamera:
                    result = UpdateChannel(selection, ParentViewModel.ServerId, allowNone: false);
                    break;
                case ParamType.AccessControlDoor:
                    result = UpdateDoor(selection);
                    break;
                case ParamType.AccessControlSecurityPartition:
                    result = UpdateSecurityPartition(selection);
                    break;
                case ParamType.AccessControlSecurityZone:
                    result = UpdateSecurityZone(selection);
                    break;
                case ParamType.AccessControlSecurityOutput:
                    result = UpdateSecurityOutput(selection);
                    break;
                case ParamType.Channel:
                    result = UpdateChannel(selection, null, allowNone: true);
                    break;
            }

            if (result == false)
            {
                return;
            }

            // The parent is re-queried before the local Refresh, so the grid redraws after the
            // parent has reloaded.
            ParentViewModel.Query();
            Refresh();
        }
        /// <summary>
        /// Clears condition, schedule and both timer values, and restores the default action
        /// parameter from the session cache. ActionId, TargetId and PauseMode are kept, and unlike
        /// the set commands this does not call ParentViewModel.Query.
        /// </summary>
        public void ExecuteResetCommand()
        {
            foreach (var item in GetSelectedItems().ToList())
            {
                item.Rule.ConditionId = 0;
                item.Rule.ScheduleId = 0;
                item.Rule.PauseTimeMs = 0;
                item.Rule.ExecutionIntervalMs = 0;
                item.Rule.ActionParameterId = item.Rule.GetDefaultActionParameterId(Globals.CurrentSession.DataReader.Cache);
            }

            Refresh();
        }
        public void ExecuteSetConditionCommand()
        {
            IResource selectedResource = null;
            var selectedItems = GetSelectedItems().ToList();
            // Rules without a condition (id 0) are ignored when seeding. For example, ids {5, 0,
            // 5} give [5], so resource 5 is preselected; ids {5, 7} give two entries, so the
            // picker opens empty.
            var definedResourceIds = selectedItems.Where(x => x.Rule.ConditionId != 0).Select(x => x.Rule.ConditionId).ToList().Distinct().ToList();
            if (definedResourceIds.Count == 1)
            {
                // The seed may be null if the id is not in the cache, which leaves the picker
                // without a preselection.
                selectedResource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(definedResourceIds[0]);
            }

            if (Common.Utils.SelectEventCondition(ref selectedResource, ParentViewModel.ServerId))
            {
                foreach (var item in selectedItems)
                {
                    // The confirmed resource is written to every selected rule, including rules
                    // that had no condition before.
                    item.Rule.ConditionId = selectedResource.Id;
                }

                ParentViewModel.Query();
                Refresh();
            }
        }
        public void ExecuteSetScheduleCommand()
        {
            var selectedId = 0;
            var selectedItems = GetSelectedItems().ToList();
            // Uses the same seeding rule as conditions, but passes the raw schedule id instead of
            // a cached resource.
            var definedResourceIds = selectedItems.Where(x => x.Rule.ScheduleId != 0).Select(x => x.Rule.ScheduleId).ToList().Distinct().ToList();
            if (definedResourceIds.Count == 1)
            {
                selectedId = definedResourceIds[0];
            }

            if (Common.Utils.SelectEventSchedule(ref selectedId))
            {
                foreach (var item in selectedItems)
                {
                    item.Rule.ScheduleId = selectedId;
                }

                ParentViewModel.Query();
                Refresh();
            }
        }

        public void ExecuteSetTimerCommand()
        {
            var selectedItems = GetSelectedItems().ToList();
            // Only rules with a nonzero pause or execution interval help seed the dialog, so rules
            // without a timer never turn a shared value into a mixed one.
            var itemsWithTimer = selectedItems.Where(x => x.Rule.PauseTimeMs != 0 || x.Rule.ExecutionIntervalMs != 0).ToList();
            // Each value starts from the first timed rule. With no timed rules the defaults are 0
            // ms and ByControllerEventId.
            var pauseTimeMs = itemsWithTimer.Select(x => x.Rule.PauseTimeMs).DefaultIfEmpty(0).First();
            var pauseMode = itemsWithTimer.Select(x => x.Rule.PauseMode).DefaultIfEmpty(EventActionRulePauseMode.ByControllerEventId).First();
            var executionIntervalMs = itemsWithTimer.Select(x => x.Rule.ExecutionIntervalMs).DefaultIfEmpty(0).First();

            // A mixed value is shown as its neutral setting. For example, pauses of 1000 and 2000
            // ms open the dialog with 0, and mixed pause modes open it with Off.
            if (itemsWithTimer.Select(x => x.Rule.PauseTimeMs).Any(x => x != pauseTimeMs))
            {
                pauseTimeMs = 0;
            }

            if (itemsWithTimer.Select(x => x.Rule.PauseMode).Any(x => x != pauseMode))
            {
                pauseMode = EventActionRulePauseMode.Off;
            }

            if (itemsWithTimer.Select(x => x.Rule.ExecutionIntervalMs).Any(x => x != executionIntervalMs))
            {
                executionIntervalMs = 0;
            }

            var pauseDuration = TimeSpan.FromMilliseconds(pauseTimeMs);
            var executionInterval = TimeSpan.FromMilliseconds(executionIntervalMs);

            if (Common.Utils.SetDelayTimer(ref pauseDuration, ref pauseMode, ref executionInterval))
            {
                // The cast to int drops any fraction of a millisecond from the dialog's durations.
                pauseTimeMs = (int)pauseDuration.TotalMilliseconds;
                executionIntervalMs = (int)executionInterval.TotalMilliseconds;

                // All three timer values go to every selected rule, including rules that had no
                // timer. Only Refresh follows, with no parent Query.
                foreach (var item in selectedItems)
                {
                    item.Rule.PauseTimeMs = pauseTimeMs;
                    item.Rule.PauseMode = pauseMode;
                    item.Rule.ExecutionIntervalMs = executionIntervalMs;
                }

                Refresh();
            }
        }

        /// <summary>
        /// List-changed events are suspended while rows are removed and the rest are blanked, then
        /// one Refresh redraws the grid. Cleared rules lose action, target, condition, schedule,
        /// timers and both action parameter fields, while PauseMode is kept.
        /// </summary>
        public void RemoveAndClear(IList<RuleGridItem> itemsToRemove, IList<RuleGridItem> itemsToClear)
        {
            using (Items.SuspendListChangedEvents(true))
            {
                RemoveItems(itemsToRemove);

                foreach (var items in itemsToClear)
                {
                    items.Rule.ActionId = 0;
                    items.Rule.TargetId = 0;
                    items.Rule.ConditionId = 0;
                    items.Rule.ScheduleId = 0;
                    items.Rule.PauseTimeMs = 0;
                    items.Rule.ExecutionIntervalMs = 0;
                    items.Rule.ActionParameterId = 0;
                    items.Rule.ActionParameter = 0;
                }
            }

            Refresh();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns None for an empty selection or mixed param types. The pickers and the Param1
        /// button rely on this to get a non-empty, uniform selection.
        /// </summary>
        private ParamType GetParamType(IList<RuleGridItem> selection)
        {
            if (selection.Any() == false)
            {
                return ParamType.None;
            }

            // The selected items must be of exactly the same param type to be available.
            var result = selection.First().ParamType;
            if (selection.Any(x => x.ParamType != result))
            {
                return ParamType.None;
            }

            // For the following param types, the selected items must also have the same access control source.
            switch (result)
            {
                case ParamType.AccessControlDoor:
                case ParamType.AccessControlSecurityPartition:
                case ParamType.AccessControlSecurityZone:
                case ParamType.AccessControlSecurityOutput:
                    // TargetId is compared as the access control source, because the door and
                    // security pickers are scoped by the first rule's TargetId. For example, two
                    // door rules with targets 3 and 4 give None and disable the button.
                    var accessControl = selection.First().Rule.TargetId;
                    if (selection.Any(x => x.Rule.TargetId != accessControl))
                    {
                        return ParamType.None;
                    }
                    break;
            }

            return result;
        }

        private void Param1CommandProperty_Updating(object sender, EventArgs e)
        {
            // First() throws if a ParamType member lacks an ImageTypeAttribute, so every value
            // that reaches this handler needs one.
            var paramType = (ParamType)Param1CommandProperty.Value;
            Param1CommandProperty.Text = paramType.GetEnumDisplayName();
            var imageType = paramType.GetEnumAttributes<ImageTypeAttribute>().First().ImageType;
            Param1CommandProperty.Image = ImageHelper.GetImage16(imageType);
        }

        /// <summary>
        /// Seeds the channel picker only when the selected rules share one nonzero
        /// ActionParameterId. Returns true only when the picker is confirmed, which tells
        /// ExecuteParam1Command to reload.
        /// </summary>
        private bool UpdateChannel(IList<RuleGridItem> selection, int? serverId, bool allowNone)
        {
            IResource selectedResource = null;
            var definedResourceIds = selection.Where(x => x.Rule.ActionParameterId != 0).Select(x => x.Rule.ActionParameterId).ToList().Distinct().ToList();
            if (definedResourceIds.Count == 1)
            {
                selectedResource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(definedResourceIds[0]);
            }

            if (Common.Utils.SelectChannel(ref selectedResource, serverId, allowNone: allowNone))
            {
                foreach (var item in selection)
                {
                    // When allowNone is true, the picker is given the option of no channel; a
                    // null resource is stored as 0, meaning no channel.
                    item.Rule.ActionParameterId = selectedResource?.Id ?? 0;
                }

                return true;
            }

            return false;
        }
        /// <summary>
        /// The selection is non-empty and shares one TargetId, as checked by GetParamType, so the
        /// first item's TargetId scopes the door picker for all rules.
        /// </summary>
        private bool UpdateDoor(IList<RuleGridItem> selection)
        {
            var item = selection.First();
            IResource selectedResource = null;
            var definedResourceIds = selection.Where(x => x.Rule.ActionParameterId != 0).Select(x => x.Rule.ActionParameterId).ToList().Distinct().ToList();
            if (definedResourceIds.Count == 1)
            {
                selectedResource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(definedResourceIds[0]);
            }

            // The seed goes through the cache and back to an id, so an id missing from the cache
            // is seeded as 0.
            var selectedId = selectedResource?.Id ?? 0;
            if (Common.Utils.SelectDoorConfig(ref selectedId, item.Rule.TargetId))
            {
                foreach (var x in selection)
                {
                    // The id returned by the picker is written unchanged to every selected rule.
                    x.Rule.ActionParameterId = selectedId;
                }

                return true;
            }

            return false;
        }
        /// <summary>
        /// Follows the same seed-pick-write pattern as UpdateDoor, using the security partition
        /// picker scoped to the shared TargetId.
        /// </summary>
        private bool UpdateSecurityPartition(IList<RuleGridItem> selection)
        {
            var item = selection.First();
            IResource selectedResource = null;
            var definedResourceIds = selection.Where(x => x.Rule.ActionParameterId != 0).Select(x => x.Rule.ActionParameterId).ToList().Distinct().ToList();
            if (definedResourceIds.Count == 1)
            {
                selectedResource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(definedResourceIds[0]);
            }

            var selectedId = selectedResource?.Id ?? 0;
            if (Common.Utils.SelectSecurityPartition(ref selectedId, item.Rule.TargetId))
            {
                foreach (var x in selection)
                {
                    x.Rule.ActionParameterId = selectedId;
                }

                return true;
            }

            return false;
        }
        /// <summary>
        /// Follows the same pattern as UpdateDoor for security zones. Cancelling leaves every rule
        /// unchanged and returns false.
        /// </summary>
        private bool UpdateSecurityZone(IList<RuleGridItem> selection)
        {
            var item = selection.First();
            IResource selectedResource = null;
            var definedResourceIds = selection.Where(x => x.Rule.ActionParameterId != 0).Select(x => x.Rule.ActionParameterId).ToList().Distinct().ToList();
            if (definedResourceIds.Count == 1)
            {
                selectedResource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(definedResourceIds[0]);
            }

            var selectedId = selectedResource?.Id ?? 0;
            if (Common.Utils.SelectSecurityZone(ref selectedId, item.Rule.TargetId))
            {
                foreach (var x in selection)
                {
                    x.Rule.ActionParameterId = selectedId;
                }

                return true;
            }

            return false;
        }
        /// <summary>
        /// Follows the same pattern as UpdateDoor for security outputs. A confirmed choice
        /// overwrites ActionParameterId on every selected rule.
        /// </summary>
        private bool UpdateSecurityOutput(IList<RuleGridItem> selection)
        {
            var item = selection.First();
            IResource selectedResource = null;
            var definedResourceIds = selection.Where(x => x.Rule.ActionParameterId != 0).Select(x => x.Rule.ActionParameterId).ToList().Distinct().ToList();
            if (definedResourceIds.Count == 1)
            {
                selectedResource = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(definedResourceIds[0]);
            }

            var selectedId = selectedResource?.Id ?? 0;
            if (Common.Utils.SelectSecurityOutput(ref selectedId, item.Rule.TargetId))
            {
                foreach (var x in selection)
                {
                    x.Rule.ActionParameterId = selectedId;
                }

                return true;
            }

            return false;
        }

        #endregion
    }
}
