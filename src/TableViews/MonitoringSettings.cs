/*
 * Keeps, as one user-scoped string setting, a map from a string key to per-object lists of ignored
 * warning types, along with a parsed copy in memory. GetIgnoredWarnings parses the JSON once into
 * the _warnings cache and returns a copy. SetIgnoredWarnings replaces both the cache and the JSON.
 * CsId keys are written as nested integer maps of object type, then id, and the two Convert
 * overloads translate between the shapes on save and on first load. Both paths lock on the
 * instance when IsSynchronized is true.
 */
using Csc.Data;
using CentralServer;
using Garvanex.Shell.Views.TableViews.Monitoring;
using System;
using System.Collections.Generic;
using System.Linq;
using VMSManagedDevices.Serialization;

namespace Garvanex.Shell.Views.TableViews
{
    internal sealed class MonitoringSettings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Parsed cache of IgnoredWarningsJson, null until the first read. Storing a null value
        /// makes it null again, so the next read rebuilds it from the JSON.
        /// </summary>
        private Dictionary<string, Dictionary<CsId, WarningType[]>> _warnings;

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue(null)]
        [System.Configuration.SettingsSerializeAs(System.Configuration.SettingsSerializeAs.String)]
        public string IgnoredWarningsJson
        {
            get
            {
                return (string)this["IgnoredWarningsJson"];
            }
            set
            {
                this["IgnoredWarningsJson"] = value;
            }
        }

        [System.Configuration.UserScopedSetting()]
        [System.Configuration.DefaultSettingValue("True")]
        [Csc.Infrastructure.Annotations.UsedImplicitly]
        public bool UpgradeRequired
        {
            get
            {
                return (bool)this["UpgradeRequired"];
            }
            set
            {
                this["UpgradeRequired"] = value;
            }
        }

        public Dictionary<string, Dictionary<CsId, WarningType[]>> GetIgnoredWarnings()
        {
            // The read-and-cache step lives in one local function so it can run either inside or
            // outside the lock.
            Dictionary<string, Dictionary<CsId, WarningType[]>> GetIgnoredWarningsInternal()
            {
                try
                {
                    // Only a read that finds the cache empty parses the JSON; a missing or blank
                    // setting yields an empty map.
                    if (_warnings == null)
                    {
                        var warnings = IgnoredWarningsJson;
                        // Null inner maps stay null rather than being converted; if the
                        // deserializer returns null, the cache stays null and so does the copy
                        // returned.
                        _warnings =
                            String.IsNullOrWhiteSpace(warnings)
                            ? new Dictionary<string, Dictionary<CsId, WarningType[]>>()
                            : Serializer
                                .Default
                                .Deserialize<Dictionary<string, Dictionary<Int32, Dictionary<Int32, WarningType[]>>>>(warnings)
                                ?.ToDictionary(x => x.Key, x => x.Value != null ? Convert(x.Value) : null);
                    }
                }
                catch
                {
                    // Any parse or conversion failure reads as an empty map; the stored JSON stays
                    // as it is until the next set.
                    _warnings = new Dictionary<string, Dictionary<CsId, WarningType[]>>();
                }
                // A copy is returned so callers can edit the result without touching the cache;
                // edits take effect only through SetIgnoredWarnings.
                return Clone(_warnings);
            }

            if (IsSynchronized)
            {
                lock (this)
                {
                    return GetIgnoredWarningsInternal();
                }
            }
            return GetIgnoredWarningsInternal();
        }

        public void SetIgnoredWarnings(Dictionary<string, Dictionary<CsId, WarningType[]>> value)
        {
            // The JSON and the copy are built before any lock, so only the two assignments run
            // under it; a null value stores null in both places.
            var json =
                value == null
                ? default
                : Serializer
                    .Default
                    .Serialize(value?.ToDictionary(x => x.Key, x => x.Value != null ? Convert(x.Value) : null));

            var copy = Clone(value);

            if (IsSynchronized)
            {
                void SetIgnoredWarningsInternal()
                {
                    _warnings = copy;
                    IgnoredWarningsJson = json;
                }
                lock (this)
                {
                    SetIgnoredWarningsInternal();
                }
            }
            else
            {
                _warnings = copy;
                IgnoredWarningsJson = json;
            }
        }

        /// <summary>
        /// Copies the outer map, every inner map and each array, so the result shares no collection
        /// with the source; null inner maps and null arrays stay null.
        /// </summary>
        private Dictionary<string, Dictionary<CsId, WarningType[]>> Clone(Dictionary<string, Dictionary<CsId, WarningType[]>> source)
        {
            if (source == null)
            {
                return default;
            }

            Dictionary<string, Dictionary<CsId, WarningType[]>> result = new Dictionary<string, Dictionary<CsId, WarningType[]>>();
            foreach (var kvp in source)
            {
                Dictionary<CsId, WarningType[]> value = kvp.Value == null ? default : new Dictionary<CsId, WarningType[]>();

                result.Add(kvp.Key, value);

                if (value != null)
                {
                    foreach (var x in kvp.Value)
                    {
                        value[x.Key] = (WarningType[])x.Value?.Clone();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Groups CsIds by their object type cast to int. For example, keys (type 2, id 5) and
        /// (type 2, id 9) become {2: {5: a, 9: b}}. The arrays are carried over without copying.
        /// </summary>
        private Dictionary<Int32, Dictionary<Int32, WarningType[]>> Convert(Dictionary<CsId, WarningType[]> source)
        {
            Dictionary<Int32, Dictionary<Int32, WarningType[]>> result = new Dictionary<Int32, Dictionary<Int32, WarningType[]>>();
            foreach (var kvp in source)
            {
                var key = (Int32)kvp.Key.ObjectType;

                if (!result.TryGetValue(key, out var processes))
                {
                    processes = new Dictionary<int, WarningType[]>();
                    result.Add(key, processes);
                }

                processes[kvp.Key.Id] = kvp.Value;
            }
            return result;
        }

        /// <summary>
        /// Reverses the grouping: each CsId is rebuilt from the outer key cast back to
        /// CSObjectTypes and the inner id, so {2: {5: a}} gives CsId(2, 5) → a.
        /// </summary>
        private Dictionary<CsId, WarningType[]> Convert(Dictionary<Int32, Dictionary<Int32, WarningType[]>> source)
        {
            Dictionary<CsId, WarningType[]> result = new Dictionary<CsId, WarningType[]>();

            foreach (var kvp in source)
            {
                foreach (var other in kvp.Value)
                {
                    result[new CsId((CentralServer.CSObjectTypes)kvp.Key, other.Key)] = other.Value;
                }
            }
            return result;
        }
    }
}
