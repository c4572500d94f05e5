using System.Collections.Generic;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// The parameter of a rule's action: the resource (a channel, a door…) that some actions work on. Left unset (0),
    /// it is taken from the event's source when that source is of the kind the action needs ("auto").
    /// </summary>
    public static class EventActionRuleExtensions
    {
        private static readonly Dictionary<ActionTypes, ResourceType> ParameterTypes = new Dictionary<ActionTypes, ResourceType>
        {
            { ActionTypes.CreateSnapshot, ResourceType.DeviceChannel },
            { ActionTypes.CleanBookmarksFromUsb, ResourceType.DeviceChannel },
            { ActionTypes.SendEventToClient, ResourceType.DeviceChannel },
            { ActionTypes.CreateBookmark, ResourceType.DeviceChannel },
            { ActionTypes.CameraBolidOrion, ResourceType.DeviceChannel },
            { ActionTypes.EnableDisableDigitalInput, ResourceType.DeviceChannel },
            { ActionTypes.EnableDisableDigitalOutput, ResourceType.DeviceChannel },
            { ActionTypes.RaiseAndLowertPtzPin, ResourceType.DeviceChannel },
            { ActionTypes.AccessControlDoorMode, ResourceType.DoorConfig },
            { ActionTypes.AccessControlSecurityPartitionState, ResourceType.SecurityPartitionConfig },
            { ActionTypes.AccessControlSecurityZoneState, ResourceType.SecurityZoneConfig },
            { ActionTypes.AccessControlSecurityOutputState, ResourceType.SecurityOutputConfig },
        };

        /// <summary>
        /// Whether the source of the rule's event is of the kind its action's parameter needs.
        /// </summary>
        public static bool GetIsEventSourceSupported(this EventActionRule rule, IReadOnlyEntitySet set)
        {
            if (!TryGetParameterType(rule, set, out var parameterType))
            {
                return false;
            }

            var source = set.GetItemOrDefault<Event>(rule.EventId) is Event evt ? set.GetItemOrDefault<Resource>(evt.SourceId) : null;
            return source != null && source.Type == parameterType;
        }

        /// <summary>
        /// The parameter a rule gets with its action: none (0) when the action takes none or the event's source
        /// supplies it, else the action's target when that is of the kind needed, else none.
        /// </summary>
        public static int GetDefaultActionParameterId(this EventActionRule rule, IReadOnlyEntitySet set)
        {
            if (!TryGetParameterType(rule, set, out var parameterType) || rule.GetIsEventSourceSupported(set))
            {
                return 0;
            }

            var action = set.GetItemOrDefault<Action>(rule.ActionId);
            var target = set.GetItemOrDefault<Resource>(action.TargetId);
            return target != null && target.Type == parameterType ? target.Id : 0;
        }

        private static bool TryGetParameterType(EventActionRule rule, IReadOnlyEntitySet set, out ResourceType parameterType)
        {
            parameterType = ResourceType.None;
            var action = rule.ActionId != 0 ? set.GetItemOrDefault<Action>(rule.ActionId) : null;
            return action != null && ParameterTypes.TryGetValue(action.ActionType, out parameterType);
        }
    }
}
