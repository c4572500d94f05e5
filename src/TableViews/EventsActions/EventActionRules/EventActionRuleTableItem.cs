/*
 * Builds one grid row from an EventActionRule, copying its ids and looking up the related source,
 * event, target and action in the supplied entity set to fill in their type columns. An id of zero
 * leaves the matching property null, so the grid shows an empty cell. The constructor also
 * composes two HTML strings. The first is a timer cell, built only when the rule has a timer set.
 * The second is an action parameter cell that joins the formatted parameter resource with markup
 * produced from the action's type and the rule's parameter. Every property is get-only except
 * ServerId, which the constructor fills from the rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules
{
    public class EventActionRuleTableItem : BaseCsObjectTableItem
    {
        public EventActionRuleTableItem(EventActionRule eventActionRule, Csc.Data.IReadOnlyEntitySet set)
            : base(eventActionRule)
        {
            EventActionRule = eventActionRule;

            ServerId = EventActionRule.ServerId;

            // A zero SourceId means the rule has no source, and both SourceId and SourceType stay
            // null. A nonzero id that is not found as a Resource in the set keeps SourceId but
            // leaves SourceType null.
            if (EventActionRule.SourceId != 0)
            {
                SourceId = EventActionRule.SourceId;
                if (set.TryGetItem(EventActionRule.SourceId, out Resource source))
                {
                    SourceType = source.Type;
                }
            }
            if (EventActionRule.EventId != 0)
            {
                EventId = EventActionRule.EventId;
                // The same pattern as the source, but the lookup asks the set for an Event.
                // EventType is filled only when that lookup succeeds.
                if (set.TryGetItem(EventActionRule.EventId, out Event @event))
                {
                    EventType = @event.EventType;
                }
            }
            if (EventActionRule.ConditionId != 0)
            {
                ConditionId = EventActionRule.ConditionId;
            }
            if (EventActionRule.ScheduleId != 0)
            {
                ScheduleId = EventActionRule.ScheduleId;
            }
            // TimerHtml stays null when no timer is set. Otherwise it is an image tag, a space,
            // and the timer text with its HTML tags escaped, so the text cannot inject markup into
            // the grid cell.
            if (Garvanex.Shell.Helpers.CsObjectHelpers.IsTimerSet(EventActionRule))
            {
                TimerHtml = Csc.Infrastructure.Tools.DxHtmlTools.AppendImageTag(null, ImageType.Timer) + " " + Csc.Infrastructure.Tools.DxHtmlTools.EscapeHtmlTags(Garvanex.Shell.Helpers.CsObjectHelpers.GetTimerString(EventActionRule));
            }
            if (EventActionRule.TargetId != 0)
            {
                TargetId = EventActionRule.TargetId;
                if (set.TryGetItem(EventActionRule.TargetId, out Resource target))
                {
                    TargetType = target.Type;
                }
            }
            // Stays null unless the action is found in the set. The join below then drops it.
            string actionHtml = default;
            if (EventActionRule.ActionId != 0)
            {
                ActionId = EventActionRule.ActionId;
                if (set.TryGetItem(EventActionRule.ActionId, out CentralServer.Action action))
                {
                    ActionType = action.ActionType;
                    // The display markup is built from the rule's own TargetId and
                    // ActionParameter, together with the type of the looked-up action.
                    actionHtml = Garvanex.Shell.Helpers.CsObjectHelpers.GetActionParameterDisplayHtmlString(action.ActionType, EventActionRule.TargetId, EventActionRule.ActionParameter, set);
                }
            }
            IsEnabled = EventActionRule.IsEnabled;
            string actionParameterHtml = default;
            // A nonzero ActionParameterId is shown as the resource's HTML display name. A zero id
            // contributes nothing.
            if (eventActionRule.ActionParameterId != 0)
            {
                actionParameterHtml = eventActionRule.ActionParameterId.FormatWith(Globals.Formatters.ResourceHtmlDisplayNameFormatter);
            }
            List<string> parts = new List<string>
            {
                actionParameterHtml,
                actionHtml
            };
            // Null or whitespace parts are dropped before joining. For example, a parameter name
            // "A" with no action markup gives "A", and two empty parts give an empty string rather
            // than a lone space.
            HtmlActionParameter = String.Join(" ", parts.Where(x => !String.IsNullOrWhiteSpace(x)));
        }

        /// <summary>
        /// Id of action
        /// </summary>
        public int? ActionId { get; }

        /// <summary>
        /// Action type
        /// </summary>
        public ActionTypes? ActionType { get; }

        /// <summary>
        /// Id of condition
        /// </summary>
        public int? ConditionId { get; }

        /// <summary>
        /// Event action rule
        /// </summary>
        public EventActionRule EventActionRule { get; }

        /// <summary>
        /// Id of Event
        /// </summary>
        public int? EventId { get; }

        /// <summary>
        /// Event type
        /// </summary>
        public EventTypes? EventType { get; }

        /// <summary>
        /// Action parameter
        /// </summary>
        public string HtmlActionParameter { get; }

        /// <summary>
        /// Is enabled
        /// </summary>
        public bool IsEnabled { get; }

        /// <summary>
        /// Id of schedule where rule is enabled
        /// </summary>
        public int? ScheduleId { get; }

        /// <summary>
        /// Id of source
        /// </summary>
        public int? SourceId { get; }

        /// <summary>
        /// Source type
        /// </summary>
        public ResourceType? SourceType { get; }

        /// <summary>
        /// Id of target
        /// </summary>
        public int? TargetId { get; }

        /// <summary>
        /// Target type
        /// </summary>
        public ResourceType? TargetType { get; }

        /// <summary>
        /// Html of timer
        /// </summary>
        public string TimerHtml { get; }

        /// <summary>
        /// Id of server
        /// </summary>
        public int ServerId { get; set; }
    }
}
