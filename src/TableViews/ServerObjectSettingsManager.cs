/*
 * Reads and edits, in place, a caller-supplied map from a server key to per-object settings keyed
 * by CsId. The constructor keeps the reference and Settings returns the same instance, so the
 * map's owner sees every change. Lookups treat a missing server and a null inner map alike. Writes
 * create the inner map on demand, and Normalize prunes null or empty entries.
 */
using Csc.Data;
using CentralServer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.TableViews
{
    internal sealed class ServerObjectSettingsManager<T>
    {
        private readonly Dictionary<string, Dictionary<CsId, T>> _settings;

        public ServerObjectSettingsManager(Dictionary<string, Dictionary<CsId, T>> settings)
        {
            _settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        public T this[string serverGuid, CsId id]
        {
            get
            {
                return GetSettings(serverGuid, id);
            }
            set
            {
                // For a non-nullable value type T this check is always false, so the setter always
                // stores the value.
                if (value == null)
                {
                    RemoveSettings(serverGuid, id);
                }
                else
                {
                    SetSettings(serverGuid, id, value);
                }
            }
        }

        public Dictionary<CsId, T> this[string serverGuid]
        {
            get
            {
                return GetSettings(serverGuid);
            }
            set
            {
                if (value == null)
                {
                    RemoveSettings(serverGuid);
                }
                else
                {
                    // The given map is stored by reference and replaces any previous one for that
                    // server.
                    _settings[serverGuid] = value;
                }
            }
        }

        public Dictionary<string, Dictionary<CsId, T>> Settings => _settings;

        public T GetSettings(string serverGuid, CsId id)
        {
            TryGetSettings(serverGuid, id, out var result);
            return result;
        }

        public Dictionary<CsId, T> GetSettings(string serverGuid)
        {
            // Gives null when the server has no entry or its entry is null.
            _settings.TryGetValue(serverGuid, out var result);
            return result;
        }

        /// <summary>
        /// Drops null inner maps, null values and inner maps left empty. For example, {a: null, b:
        /// {id1: null}, c: {id2: x}} becomes {c: {id2: x}}. ToArray snapshots each map so entries
        /// can be removed while iterating.
        /// </summary>
        public void Normalize()
        {
            foreach (var kvp in _settings.ToArray())
            {
                if (kvp.Value == null)
                {
                    _settings.Remove(kvp.Key);
                    continue;
                }

                foreach (var other in kvp.Value.ToArray())
                {
                    if (other.Value == null)
                    {
                        kvp.Value.Remove(other.Key);
                        continue;
                    }
                }

                if (kvp.Value.Count == 0)
                {
                    _settings.Remove(kvp.Key);
                }
            }
        }

        public bool RemoveSettings(string serverGuid)
        {
            return _settings.Remove(serverGuid);
        }

        public bool RemoveSettings(string serverGuid, CsId id)
        {
            if (!_settings.TryGetValue(serverGuid, out var settings))
            {
                return false;
            }

            // A null inner map is removed for the server, yet false is returned because no setting
            // was removed.
            if (settings == null)
            {
                _settings.Remove(serverGuid);
                return false;
            }

            return settings.Remove(id);
        }

        public void SetSettings(string serverGuid, CsId id, T settings)
        {
            // Both a missing server and a null inner map get a new empty map before the value is
            // stored.
            if (!_settings.TryGetValue(serverGuid, out var items) || items == null)
            {
                items = new Dictionary<CsId, T>();
                _settings[serverGuid] = items;
            }
            items[id] = settings;
        }

        public bool TryGetSettings(string serverGuid, CsId id, out T settings)
        {
            if (_settings.TryGetValue(serverGuid, out var items) && items != null)
            {
                return items.TryGetValue(id, out settings);
            }

            settings = default;
            return false;
        }
    }
}
