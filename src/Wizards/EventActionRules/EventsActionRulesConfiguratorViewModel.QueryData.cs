using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public partial class EventsActionRulesConfiguratorViewModel
    {
        private static readonly CSObjectTypes[] QueriedTypes =
        {
            CSObjectTypes.Event,
            CSObjectTypes.Action,
            CSObjectTypes.EventActionRule
        };

        /// <summary>
        /// Reads the events, actions and rules from the server and builds the rows of the three
        /// grids: the events and actions whose resources belong to this server (one action row per
        /// action parameter) and the rules of this server, as copies that the grids may change.
        /// False (after showing the error) when the server cannot be read.
        /// </summary>
        private bool QueryData(out List<EventGridItem> eventGridItems, out List<ActionGridItem> actionGridItems,
            out List<RuleGridItem> ruleGridItems)
        {
            eventGridItems = null;
            actionGridItems = null;
            ruleGridItems = null;

            IReadOnlyEntitySet entitySet;
            try
            {
                var dataReader = Globals.CurrentSession.DataReader;
                dataReader.Refresh(QueriedTypes);
                entitySet = dataReader.Cache;
            }
            catch (Exception ex)
            {
                DialogUtils.ShowError(ex.Message);
                return false;
            }

            _entitySet = entitySet;

            eventGridItems = entitySet.GetReadOnlyEntityMap<Event>().Values
                .Where(x => GetIsOnServer(entitySet, x.SourceId, x.EventType))
                .Select(x => new EventGridItem(x, x.SourceId))
                .ToList();

            actionGridItems = new List<ActionGridItem>();
            foreach (var action in entitySet.GetReadOnlyEntityMap<CentralServer.Action>().Values)
            {
                if (!GetIsOnServer(entitySet, action.TargetId, action.ActionType))
                {
                    continue;
                }

                IResource target = entitySet.Resource.TryGetValue(action.TargetId, out var resource) ? resource : (IResource)action;
                foreach (var parameter in GetActionParameters(action, target, entitySet))
                {
                    actionGridItems.Add(new ActionGridItem(action, action.TargetId, parameter));
                }
            }

            ruleGridItems = entitySet.GetReadOnlyEntityMap<EventActionRule>().Values
                .Where(x => x.ServerId == ServerId)
                .Select(x => new RuleGridItem(x.CloneEx()))
                .ToList();

            return true;
        }

        /// <summary>
        /// Whether the rules differ from the ones read from the server.
        /// </summary>
        private bool GetHasChanges()
        {
            DetectChanges();
            return IsChanged;
        }
    }
}
