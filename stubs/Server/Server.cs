// Stand-in for the video management server's Server configuration object, with the members the console uses.

using System;

namespace CentralServer
{
    public partial class Server : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Server;

        protected override ResourceType DefaultType => ResourceType.Server;

        /// <summary>
        /// The host name of the machine the server runs on: the stand-in runs in the console's process, so this one's.
        /// </summary>
        public static string HostName => Environment.MachineName;

        /// <summary>
        /// Where a server takes a setting (time source, syslog target) from. Several names stand for one choice, as
        /// the pages name them.
        /// </summary>
        public enum ConfigMode
        {
            /// <summary>The server's own default (no target of its own).</summary>
            Disabled = 0,
            Default = Disabled,

            /// <summary>The setting given centrally for all servers (for syslog: a host and port).</summary>
            Centralized = 1,
            CS = Centralized,
            ExternalIP = Centralized,

            /// <summary>A setting of this server's own.</summary>
            Custom = 2,
            Manual = Custom,
            Alternative = Custom,

            /// <summary>A source on the internet.</summary>
            Internet = 3,
        }

        public class SyslogServer
        {
            public enum ProtocolType
            {
                Udp,
                Tcp,
            }

            public enum FormatType
            {
                Rfc3164,
                Rfc5424,
            }

            public string Host { get; set; }

            public ConfigMode Mode { get; set; }

            public int Port { get; set; }

            public ProtocolType Protocol { get; set; }

            public FormatType Format { get; set; }
        }

        public int FailoverClusterId { get; set; }

        public int FailoverServerId { get; set; }

        public string Key { get; set; }

        public ServerRoles Roles { get; set; }

        public ServerSyncMode SyncMode { get; set; }

        public string Storages { get; set; }

        public DateTime? UpdateTime { get; set; }

        public double EraserTimeIntervalFromTime { get; set; }

        public double EraserTimeIntervalToTime { get; set; }

        public bool FailoverAutoRecovery { get; set; }

        public int FailoverRecoveryTimeout { get; set; }

        public int FailoverSafeLoadTimeout { get; set; }

        public int FailoverTimeout { get; set; }

        public int FallbackStorageActivationTimeout { get; set; }

        public bool IsEraserTimeIntervalAvailable { get; set; }

        public bool IsWatchdogEnabled { get; set; }

        public bool IsWatchdogPeriodicRestartEnabled { get; set; }

        public bool IsWatchdogPoolNonpagedMemoryThresholdEnabled { get; set; }

        public bool IsWatchdogProcessPrivateBytesRatioThresholdEnabled { get; set; }

        public bool IsWatchdogProcessVirtualMemoryThresholdEnabled { get; set; }

        public bool IsWatchdogTimeIntervalEnabled { get; set; }

        public bool IsWatchdogUsedCommitedBytesRatioThresholdEnabled { get; set; }

        public TimeSpan MaximalDuration { get; set; }

        public string NtpServer { get; set; }

        public ConfigMode NtpServerMode { get; set; } = ConfigMode.CS;

        public TimeSpan NtpServerUpdateInterval { get; set; }

        public int VAHistoryDatabaseId { get; set; }

        public int WatchdogGraceInterval { get; set; }

        public int WatchdogMaintenanceRestartDayOfWeek { get; set; }

        /// <summary>
        /// The start of the maintenance restart window: the time of day as the fraction of an OLE Automation date.
        /// </summary>
        public double WatchdogMaintenanceRestartFromTime { get; set; }

        public double WatchdogMaintenanceRestartToTime { get; set; }

        public double WatchdogPeriodicRestartPeriod { get; set; }

        public double WatchdogPoolNonpagedMBytesThreshold { get; set; }

        /// <summary>
        /// The ratio (0..1) above which the watchdog acts.
        /// </summary>
        public double WatchdogProcessPrivateBytesRatioThreshold { get; set; }

        public double WatchdogProcessVirtualMBytesThreshold { get; set; }

        public int WatchdogRebootFailureCount { get; set; }

        public int WatchdogRebootInterval { get; set; }

        public double WatchdogUsedCommitedBytesRatioThreshold { get; set; }

        public int WritableDirectoryUnavailabilityTimeout { get; set; }
    }
}
