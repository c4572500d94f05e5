/*
 * Stores a string-keyed map of cloneable settings objects as one user-scoped JSON string and
 * caches the parsed map. GetServerSettings parses Json once and returns clones. SetServerSettings
 * serializes the new map and caches clones of its values, so callers never share value objects
 * with the cache. Both lock on the instance when IsSynchronized is true.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using VMSManagedDevices.Serialization;

namespace Garvanex.Shell.Views.TableViews
{
    internal class PerServerSettings<T> : ApplicationSettingsBase
        where T : ICloneable
    {
        /// <summary>
        /// Parsed cache of Json, filled on the first read. SetServerSettings(null) clears it, so
        /// the next read rebuilds it from the JSON.
        /// </summary>
        private Dictionary<string, T> _settings;

        [UserScopedSetting()]
        [DefaultSettingValue(null)]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public virtual string Json
        {
            get
            {
                return (string)this["Json"];
            }
            set
            {
                this["Json"] = value;
            }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("True")]
        [Csc.Infrastructure.Annotations.UsedImplicitly]
        public virtual bool UpgradeRequired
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

        public virtual Dictionary<string, T> GetServerSettings()
        {
            Dictionary<string, T> GetServerSettingsInternal()
            {
                try
                {
                    if (_settings == null)
                    {
                        var json = Json;
                        _settings = 
                            String.IsNullOrWhiteSpace(json)
                            ? new Dictionary<string, T>()
                            : Serializer.Default.Deserialize<Dictionary<string, T>>(json);
                    }
                }
                catch
                {
                    // A JSON string that cannot be deserialized reads as an empty map; Json itself
                    // is not rewritten here.
                    _settings = new Dictionary<string, T>();
                }
                // A new dictionary with each value cloned, so edits to the result reach neither
                // the cache nor Json until SetServerSettings is called.
                return _settings.ToDictionary(x => x.Key, x => (T)x.Value.Clone());
            }

            if (IsSynchronized)
            {
                lock (this)
                {
                    return GetServerSettingsInternal();
                }
            }
            return GetServerSettingsInternal();
        }

        public virtual void SetServerSettings(Dictionary<string, T> value)
        {
            // Serialization and cloning run outside the lock; only the two assignments happen
            // under it.
            var settings =
                value == null
                ? null
                : Serializer.Default.Serialize(value);

            var copy = 
                value != null 
                ? value.ToDictionary(x => x.Key, x => (T)x.Value.Clone()) 
                : null;

            void SetServerSettingsInternal()
            { 
                _settings = copy;
                Json = settings;
            }

            if (IsSynchronized)
            {
                lock (this)
                {
                    SetServerSettingsInternal();
                }
            }
            else
            {
                SetServerSettingsInternal();
            }
        }
    }
}
