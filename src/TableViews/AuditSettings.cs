/*
 * Stores a nullable LastId per server key; MemberwiseClone lets the per-server store return
 * independent copies.
 */
using System;

namespace Garvanex.Shell.Views.TableViews
{
    internal sealed class AuditSettings : PerServerSettings<AuditSettings.ServerSettings>
    {
        public class ServerSettings : ICloneable
        {
            public long? LastId { get; set; }
            public object Clone() => MemberwiseClone();
        }
    }
}
