/*
 * Helpers that adapt server data objects for the shell: copying and merging digital input and
 * output settings, picking valid output modes and pulse times, looking up object info by type, and
 * building membership filters and permission lists from the current session. The lookups read the
 * maps in ServerDataExtensions. The filter and permission methods read Globals.CurrentSession.
 * Initialize and Merge both rely on GetApplicableModes, so a mode counts as valid only when the
 * output's capability flags allow it.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Utililities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Data
{
    public static class ServerModelHelpers
    {
        public static readonly EqualityComparer Comparer = EqualityComparer.Default;
        public static readonly IResource NoneResource;

        /// <summary>
        /// Only Id, IsEnabled and Title are carried over; every other property of the new input
        /// keeps its default value.
        /// </summary>
        public static ChannelDigitalInput Copy(this ChannelDigitalInput input)
        {
            return new ChannelDigitalInput
            {
                Id = input.Id,
                IsEnabled = input.IsEnabled,
                Title = input.Title,
            };
        }

        /// <summary>
        /// Builds the modes in a fixed order: AutoSwitched adds Idle then Pulse, and
        /// ManuallySwitched adds Level. With both flags the list is Idle, Pulse, Level. With
        /// neither flag it is empty.
        /// </summary>
        public static IList<DeviceDigitalOutput.Modes> GetApplicableModes(this DeviceDigitalOutput output)
        {
            var modes = new List<DeviceDigitalOutput.Modes>();
           
            if(output.Capabilities.HasFlag(DeviceDigitalOutput.Capability.AutoSwitched))
            {
                modes.Add(DeviceDigitalOutput.Modes.Idle);
                modes.Add(DeviceDigitalOutput.Modes.Pulse);
            }
            if (output.Capabilities.HasFlag(DeviceDigitalOutput.Capability.ManuallySwitched))
            {
                modes.Add(DeviceDigitalOutput.Modes.Level);
            }

            return modes;
        }

        /// <summary>
        /// Leaves the output untouched when its mode is already applicable or no mode applies.
        /// Pulse times are therefore adjusted only when the mode had to be reset.
        /// </summary>
        public static void Initialize(this DeviceDigitalOutput output, bool newItem)
        {
            var list = GetApplicableModes(output);

            if (!list.Contains(output.Mode) && list.Any())
            {
                // The first applicable mode becomes the fallback: Idle for an auto-switched
                // output, otherwise Level.
                var mode = list.FirstOrDefault();

                if (output.Mode != mode)
                {
                    output.Mode = mode;
                }

                // Pulse times are corrected only for new items that have a preset list, so the
                // saved pulse time of an existing item is kept.
                if (newItem && output.PulseTimeList != null && output.PulseTimeList.Any())
                {
                    if (output.Capabilities.HasFlag(DeviceDigitalOutput.Capability.StrictPresetPulse) && !output.PulseTimeList.Contains(output.PulseTimeFloat))
                    {
                        output.PulseTimeFloat = output.PulseTimeList.Min();
                    }

                    // An out-of-range value is reset to the lowest preset, not clamped to the
                    // nearer bound. For example, with presets 0.5, 1 and 2, a value of 3 becomes
                    // 0.5.
                    if (output.Capabilities.HasFlag(DeviceDigitalOutput.Capability.ContinuousPulse))
                    {
                        var lo = output.PulseTimeList.Min();
                        var hi = output.PulseTimeList.Max();
                            
                        if (output.PulseTimeFloat < lo || output.PulseTimeFloat > hi)
                        {
                            output.PulseTimeFloat = lo;
                        }
                    }
                }
            }
        }

        public static IEnumerable<CsObjectCreationParameters> GetCsObjectCreationParameters(CSObjectTypes csObjectTypes)
        {
            return csObjectTypes.CreateDefaultCsObjectCreationParameters();
        }

        public static CsObjectInfo GetCsObjectInfo(this Type objectType)
        {
            return ServerDataExtensions.CsObjectInfoMapByType[objectType];
        }

        /// <summary>
        /// The Try overloads report a missing entry through their return value, whereas the
        /// GetCsObjectInfo overloads index the maps directly.
        /// </summary>
        public static bool TryGetCsObjectInfo(Type objectType, out CsObjectInfo info)
        {
            return ServerDataExtensions.CsObjectInfoMapByType.TryGetValue(objectType, out info);
        }

        public static bool TryGetCsObjectInfo(CSObjectTypes csObjectTypes, out CsObjectInfo info)
        {
            return ServerDataExtensions.CsObjectInfoMapByCsObjectTypes.TryGetValue(csObjectTypes, out info);
        }

        public static CsObjectInfo GetCsObjectInfo(this CSObjectTypes csObjectTypes)
        {
            return ServerDataExtensions.CsObjectInfoMapByCsObjectTypes[csObjectTypes];
        }

        public static CsObjectInfo GetCsObjectInfo(this ResourceType resourceType)
        {
            return ServerDataExtensions.CsObjectInfoMapByCsObjectTypes[resourceType.ToCSObjectTypes()];
        }

        public static string GetCsObjectName(CSObjectTypes type)
        {
            return ServerDataExtensions.CsObjectInfoMapByCsObjectTypes[type].Name;
        }

        public static bool GetIsGroup(ResourceType resourceType)
        {
            return ServerDataExtensions.CsObjectInfoMapByCsObjectTypes[resourceType.ToCSObjectTypes()].IsGroup;
        }

        /// <summary>
        /// Returns null when the session has no relation types or when no relation names this type
        /// as parent. Otherwise it returns a filter that accepts resources of any child type, also
        /// requiring MemberPredicate when the type defines one.
        /// </summary>
        public static Func<IResource, bool> GetMemberFunction(CSObjectTypes resourceType)
        {
            var session = Globals.CurrentSession;

            if (session.RelationTypes == null)
            {
                return null;
            }

            // Parent and the argument are compared as integers because they may be different enum
            // types. The child types are collected into a list once, so the returned filter does
            // not see later changes to the session's relations.
            var childResourceTypes = session.RelationTypes
                .Where(x => (int)x.Parent == (int)resourceType)
                .Select(x => x.Child)
                .ToList();
            
            if(!childResourceTypes.Any())
            {
                return null;
            }

            var predicate = ServerDataExtensions.CsObjectInfoMapByCsObjectTypes[resourceType].MemberPredicate;

            if(predicate == null)
            {
                return x => childResourceTypes.Any(t => t == x.Type);
            }

            return x => predicate(x) && childResourceTypes.Any(t => t == x.Type);
        }

        /// <summary>
        /// The mirror of GetMemberFunction: it collects the parent types of this object type and
        /// accepts resources of any of them. It returns null when there is nothing to match.
        /// </summary>
        public static Func<IResource, bool> GetMembershipFunction(CSObjectTypes csObjectType)
        {
            var session = Globals.CurrentSession;

            if (session.RelationTypes == null)
            {
                return null;
            }

            var parentResourceTypes = session.RelationTypes
                .Where(x => (int)x.Child == (int)csObjectType)
                .Select(x => x.Parent)
                .ToList();

            if (!parentResourceTypes.Any())
            {
                return null;
            }

            return x => parentResourceTypes.Any(t => t == x.Type);
        }

        /// <summary>
        /// The verbs from the given type to any target type.
        /// </summary>
        public static IEnumerable<PermissionDefinition> GetVerbs(ResourceType from)
        {
            // (ResourceType)(-1) is the wildcard used by the four-way loop for "any type".
            return GetVerbs(from, (ResourceType)(-1));
        }

        /// <summary>
        /// An object kind stands for the resource type of the same name; a kind without one has no
        /// verbs.
        /// </summary>
        public static IEnumerable<PermissionDefinition> GetVerbs(CSObjectTypes from, ResourceType to)
        {
            return Enum.TryParse(from.ToString(), out ResourceType fromType)
                ? GetVerbs(fromType, to)
                : Enumerable.Empty<PermissionDefinition>();
        }

        /// <summary>
        /// An object kind stands for the resource type of the same name; a kind without one has no
        /// verbs.
        /// </summary>
        public static IEnumerable<PermissionDefinition> GetVerbs(ResourceType from, CSObjectTypes to)
        {
            return Enum.TryParse(to.ToString(), out ResourceType toType)
                ? GetVerbs(from, toType)
                : Enumerable.Empty<PermissionDefinition>();
        }

        /// <summary>
        /// This is an iterator, so the session is read only when enumeration starts, not when the
        /// method is called. It yields one definition for each permission entry under each matching
        /// source and target pair. For example, with a wildcard source, an item with two source
        /// types, one target type and two entries yields four definitions. Repeated types across
        /// items produce repeated definitions.
        /// </summary>
        public static IEnumerable<PermissionDefinition> GetVerbs(ResourceType from, ResourceType to)
        {
            var userPermissionsList = Globals.CurrentSession?.ResourcesPermissions;
            
            if (userPermissionsList == null)
            {
                yield break;
            }

            foreach (var item in userPermissionsList)
            {
                foreach (var a in item.ResourceTypes)
                {
                    if (from != (ResourceType)(-1) && a != from)
                    {
                        continue;
                    }

                    foreach (var b in item.Items)
                    {
                        foreach (var c in b.ResourceTypes)
                        {
                            if (to != (ResourceType)(-1) && c != to)
                            {
                                continue;
                            }

                            foreach (var kvp in b.PermissionDict)
                            {
                                // The dictionary key is the permission and its value is the list
                                // of permissions it depends on.
                                yield return new PermissionDefinition(kvp.Key, a, c, kvp.Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An Id of 0 is treated the same as a missing object.
        /// </summary>
        public static bool IsNullOrNone(this ICSObject resource)
        {
            return resource == null || resource.Id == 0;
        }

        /// <summary>
        /// Id is left as it is on the target; only the user-editable values come from the saved
        /// input.
        /// </summary>
        public static void Merge(this ChannelDigitalInput target, ChannelDigitalInput saved)
        {
            target.Title = saved.Title;
            target.IsEnabled = saved.IsEnabled;
        }

        /// <summary>
        /// The title is always taken from the saved output. The remaining values are taken only
        /// when the saved mode is still applicable to the target's capabilities; otherwise the
        /// target keeps all of its own values, including IsEnabled.
        /// </summary>
        public static void Merge(this DeviceDigitalOutput target, DeviceDigitalOutput saved)
        {
            target.Title = saved.Title;

            if (!target.GetApplicableModes().Contains(saved.Mode))
            {
                return;
            }

            target.Mode = saved.Mode;
            target.IsEnabled = saved.IsEnabled;
            target.InternalId = saved.InternalId;
            target.PulseTime = saved.PulseTime;
            target.PulseTimeFloat = saved.PulseTimeFloat;
            target.IdleState = saved.IdleState;
        }
    }

    /// <summary>
    /// One permission from the session, between a source and a target resource type, with the
    /// permissions it depends on.
    /// </summary>
    public class PermissionDefinition
    {
        public readonly UserPermissions Permission;
        public readonly IList<UserPermissions> DependsOn;
        public readonly ResourceType From;
        public readonly ResourceType To;

        public PermissionDefinition(UserPermissions permission, ResourceType from, ResourceType to, IList<UserPermissions> dependsOn)
        {
            this.Permission = permission;
            this.From = from;
            this.To = to;
            this.DependsOn = dependsOn;
        }
    }
}
