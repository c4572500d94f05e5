/*
 * Converts a policy's stored JSON cyber security configuration to and from a CyberSecuritySettings
 * object. The stored form holds a level and the ids of that level's items that are switched off.
 * On read, the enabled set is rebuilt as every item of the level minus the skipped ones. On write,
 * the skipped set is derived the other way round. Missing or unparsable JSON falls back to a
 * default configuration.
 */
using System.Collections.Generic;
using System.Linq;
using Csc.Data.CyberSecurity;
using Garvanex.Shell.Views.MainView.CyberSecurity;
using Newtonsoft.Json;

namespace Garvanex.Shell.Data
{
    public static class CyberSecurityExtensions
    {
        private class CyberSecurityPolicySettings
        {
            public CyberSecurityLevel Level { get; set; }
            /// <summary>
            /// Ids of the level's items that are turned off. Reading rebuilds the enabled set from
            /// these, not from Items.
            /// </summary>
            public HashSet<CyberSecurityId> SkipItems { get; set; } = new HashSet<CyberSecurityId>();
            public HashSet<CyberSecurityId> Items { get; set; } = new HashSet<CyberSecurityId>();
        }

        public static CyberSecuritySettings GetCyberSecuritySettings(this CentralServer.Policies policies)
        {
            var json = policies?.GetCyberSecurityConfiguration();
            CyberSecurityPolicySettings settings;
            try
            {
                // An empty string and a JSON parse error both give a default object with an empty
                // skip set.
                settings = string.IsNullOrEmpty(json)
                    ? new CyberSecurityPolicySettings()
                    : JsonConvert.DeserializeObject<CyberSecurityPolicySettings>(json);
            }
            catch
            {
                settings = new CyberSecurityPolicySettings();
            }

            var level = settings.Level;
            var skipItems = settings.SkipItems;
            // Example: if the level has items A, B and C and SkipItems holds B, the result is A
            // and C. Items not tied to this level never appear.
            var items = new HashSet<CyberSecurityId>(CyberSecurityTreeViewModel.CreateItems().Where(x => x.Level == level).Select(x => x.CyberSecurityId));
            items.ExceptWith(skipItems);

            return new CyberSecuritySettings
            {
                Level = settings.Level,
                Items = items
            };
        }

        public static void SetCyberSecuritySettings(this CentralServer.Policies policies, CyberSecuritySettings settings)
        {
            var items = CyberSecurityTreeViewModel.CreateItems();
            var level = settings.Level;
            var setItems = settings.Items;
            // Reverse of the read: the level has A, B and C and the caller enables A and C, so
            // SkipItems becomes B. Enabled ids from other levels stay in Items but never in
            // SkipItems.
            var skipItems =
                new HashSet<CyberSecurityId>(items.Where(x => x.Level == level).Select(x => x.CyberSecurityId));
            skipItems.ExceptWith(setItems);

            var json = JsonConvert.SerializeObject(new CyberSecurityPolicySettings
            {
                Level = level,
                SkipItems = skipItems,
                Items = setItems
            });

            policies.SetCyberSecurityConfiguration(json);
        }

    }
}
