/*
 * Loads the event action rules for the table, wraps each rule in an EventActionRuleTableItem, and
 * sorts the rows by display names. It also offers three user actions: select server, open the rule
 * configurator, and test the selected rules. ServerId starts at a built-in server id and filters
 * the rows. Choosing another server, or a configurator session that reports a change, calls
 * RefreshAsync, which reloads the data for the current ServerId. Edit commands for single rows are
 * disabled, and the whole view is enabled only when the configuration feature is present.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Csc.Infrastructure.Utililities.Linq;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules
{
    [Id("{374A7EDA-1108-451C-87E0-878E59E445D9}")]
    public class EventActionRulesTableViewModel : ConfigurationCsObjectTableViewModel<EventActionRuleTableItem>
    {
        /// <summary>
        /// A ServerId of zero disables the server filter in GetDataAsync, so rules from all servers
        /// are shown.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int ServerId { get; private set; } = BuiltInResources.CenralServerId;

        public EventActionRulesTableViewModel()
        {
            // The ChangeServer tag lets the view replace this action's default control with its
            // server picker button.
            Actions.Add(new UserAction(ExecuteSelectServerCommand, CanExecuteSelectServerCommand)
            {
                Text = Properties.Resources.EventActionRulesTableViewModel_Action_SelectServer,
                ActionType = UserActionType.Other,
                IsDefault = true,
                Tag = EventActionRuleViewActionType.ChangeServer,
                BindingOption = BindingOptions.OneWayToSource,
            });
            Actions.Add(new UserAction(ExecuteOpenConfiguratorCommand, CanExecuteOpenConfiguratorCommand)
            {
                Text = Properties.Resources.EventActionRulesTableViewModel_Action_OpenConfigurator,
                ActionType = UserActionType.Other,
                IsDefault = true,
                BindingOption = BindingOptions.OneWayToSource,
            });
            Actions.Add(new UserAction(ExecuteTestCommand, CanExecuteTestCommand)
            {
                Text = Properties.Resources.EventActionRulesTableViewModel_Action_Test,
                ActionType = UserActionType.Other,
                IsDefault = true,
                BindingOption = BindingOptions.OneWayToSource,
            });

            // Enabled only when the session features contain the configuration feature.
            IsEnabled = Globals.Features.Contains(Csc.Data.Feature.ConfigurationFeature);
        }

        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Switches to the thread pool so that fetching and building the rows run off the
            // calling thread.
            await ContextSwitcher.SwitchToThreadPool();

            // Fetches the six object types the rows depend on. The cancellation token is passed
            // through to the reader.
            var source = await Globals.CurrentSession.DataReader.GetDataAsync(new List<CSObjectTypes>()
            {
                CSObjectTypes.Camera,
                CSObjectTypes.GlobalEventDefinition,
                CSObjectTypes.GlobalEvent,
                CSObjectTypes.Action,
                CSObjectTypes.EventActionRule,
                CSObjectTypes.Server,
            }, cancellationToken);

            // When the reader returns no data, the method returns null instead of an empty
            // response.
            if (source == null)
            {
                return null;
            }

            // The predicate is applied only while ServerId is nonzero. For example, with ServerId
            // 0 every rule passes, and with ServerId 5 only rules whose ServerId is 5 remain.
            var eventRelations = source.GetReadOnlyEntityMap<EventActionRule>().WhereIf(a => a.Value.ServerId == ServerId, () => ServerId != 0);

            List<EventActionRuleTableItem> data = new List<EventActionRuleTableItem>();
            // The related objects are looked up in the session cache, not in the fetched source.
            var set = Globals.CurrentSession.DataReader.Cache;
            data.AddRange(eventRelations.Select(x => new EventActionRuleTableItem(x.Value, set)));

            // Rows are sorted by source display name, then event, then target, then action, each
            // using the shared string comparer. Two rules with the same source name are therefore
            // ordered by event name.
            return new GetDataResponse(data
                .OrderBy(x => x.SourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter), UiGlobals.Comparers.DefaultStringComparer)
                .ThenBy(x => x.EventId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter), UiGlobals.Comparers.DefaultStringComparer)
                .ThenBy(x => x.TargetId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter), UiGlobals.Comparers.DefaultStringComparer)
                .ThenBy(x => x.ActionId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter), UiGlobals.Comparers.DefaultStringComparer)
                .ToList());
        }

        /// <summary>
        /// Single-row editing is turned off; configuring rules goes through the configurator action
        /// instead.
        /// </summary>
        protected override ICommand GetEditCommandForItem(EventActionRuleTableItem item)
        {
            return HardCommand.Disabled;
        }

        public enum EventActionRuleViewActionType
        {
            ChangeServer = 1,
        }

        #region SelectServerCommand
        private bool CanExecuteOpenConfiguratorCommand()
        {
            return true;
        }

        private bool CanExecuteSelectServerCommand()
        {
            return true;
        }

        /// <summary>
        /// Testing needs at least one selected row.
        /// </summary>
        private bool CanExecuteTestCommand()
        {
            return GetSelectedItems().Any();
        }

        /// <summary>
        /// A local copy is used so that the prompt never changes ServerId. When ServerId is zero
        /// the user must pick a server, and cancelling ends the command. Data is refreshed only
        /// when the configurator reports a change.
        /// </summary>
        private async void ExecuteOpenConfiguratorCommand()
        {
            var serverId = ServerId;

            if (serverId == 0 && !Utils.SelectServerId(ref serverId, true))
            {
                return;
            }

            bool changed = Utils.OpenRuleConfigurator(serverId);

            if (changed)
            {
                await RefreshAsync();
            }
        }

        /// <summary>
        /// The prompt starts from the current server. Cancelling leaves ServerId unchanged and
        /// skips the refresh. A confirmed choice is stored and then reloaded.
        /// </summary>
        private async void ExecuteSelectServerCommand()
        {
            var serverId = ServerId;

            if (!Utils.SelectServerId(ref serverId, true))
            {
                return;
            }
            ServerId = serverId;

            await RefreshAsync();
        }

        /// <summary>
        /// The selection is copied into a list before the loop. One test request is sent per
        /// selected rule, using the rule's id.
        /// </summary>
        private void ExecuteTestCommand()
        {
            var relations = GetSelectedItems().Select(x => x.EventActionRule).ToList();

            foreach (var relation in relations)
            {
                Globals.CurrentSession.DataManager.Do(x => x.TestEventByRelationId(relation.Id));
            }
        }
        #endregion
    }
}
