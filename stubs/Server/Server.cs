// Stand-in for the video management server's Server configuration object, with the members the console uses.

using System;

namespace CentralServer
{
    public partial class Server : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.Server;

        protected override ResourceType DefaultType => ResourceType.Server;

        public class ConfigMode
        {
            public string Alternative { get; set; }

            public string Centralized { get; set; }

            public bool Default { get; set; }

        }

        public class SyslogServer
        {
            public string Format { get; set; }

            public string Host { get; set; }

            public string Mode { get; set; }

            public int Port { get; set; }

            public string Protocol { get; set; }

        }

        public int FailoverClusterId { get; set; }

        public int FailoverServerId { get; set; }

        public string Key { get; set; }

        public ServerRoles Roles { get; set; }

        public string Storages { get; set; }

        public DateTime? UpdateTime { get; set; }

        public string EraserTimeIntervalFromTime { get; set; }

        public string EraserTimeIntervalToTime { get; set; }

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

        public string NtpServerMode { get; set; }

        public TimeSpan NtpServerUpdateInterval { get; set; }

        public int VAHistoryDatabaseId { get; set; }

        public int WatchdogGraceInterval { get; set; }

        public int WatchdogMaintenanceRestartDayOfWeek { get; set; }

        public DateTime? WatchdogMaintenanceRestartFromTime { get; set; }

        public DateTime? WatchdogMaintenanceRestartToTime { get; set; }

        public double WatchdogPeriodicRestartPeriod { get; set; }

        public int WatchdogPoolNonpagedMBytesThreshold { get; set; }

        public int WatchdogProcessPrivateBytesRatioThreshold { get; set; }

        public int WatchdogProcessVirtualMBytesThreshold { get; set; }

        public int WatchdogRebootFailureCount { get; set; }

        public int WatchdogRebootInterval { get; set; }

        public int WatchdogUsedCommitedBytesRatioThreshold { get; set; }

        public int WritableDirectoryUnavailabilityTimeout { get; set; }
    }
}
