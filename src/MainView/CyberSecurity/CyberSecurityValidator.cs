/*
 * Walks the items of a CyberSecuritySettings object and asks a per-item Validate hook for a
 * warning at the settings' level. Any non-null warnings are collected into an array in item order.
 * The base hook never warns, so subclasses override it for the ids they know and let the rest fall
 * through to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data.CyberSecurity;

namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
    public abstract class CyberSecurityValidator
    {
        public async Task<CyberSecurityWarning[]> Validate(CyberSecuritySettings settings)
        {
            var warnings = new List<CyberSecurityWarning>();
            foreach (var setting in settings.Items)
            {
                // Each item is awaited before the next starts, so checks run one at a time.
                var warning = await Validate(setting, settings.Level);
                if (warning != null)
                    warnings.Add(warning);
            }

            return warnings.ToArray();
        }

        /// <summary>
        /// Returns a completed null task; null is read as "no warning" by the loop above.
        /// </summary>
        protected virtual async Task<CyberSecurityWarning> Validate(CyberSecurityId cyberSecurityId, CyberSecurityLevel level)
        {
            return await Task.FromResult<CyberSecurityWarning>(null);
        }
    }
}
