// Stand-in for the video management server's ServerStatus data, with the members the console uses.

using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class ServerStatus
    {
        public List<ChannelStatus> ChannelStatuses { get; set; } = new List<ChannelStatus>();

        public string CloudServiceStatuses { get; set; }

        public DateTime? ConfigurationLoadingTime { get; set; }

        public string ConfigurationUpdateResult { get; set; }

        public string ConfigurationUpdateResultText { get; set; }

        public string ConnectionResult { get; set; }

        public string ConnectionResultText { get; set; }

        public DateTime? ConnectionTime { get; set; }

        public int DatabaseVersion { get; set; }

        public string ExternalAuditSyncStatuses { get; set; }

        public int FailoverClusterId { get; set; }

        public int FailoverServerId { get; set; }

        public int FailoverStatus { get; set; }

        public PerformanceServerStatus PerformanceStatus { get; set; }

        public int ProductVersion { get; set; }

        public string RecordingDiskStatuses { get; set; }

        public int RemoteServerId { get; set; }

        public int ResourceId { get; set; }

        public DateTime? StatusTime { get; set; }

        public string SynchronizationResult { get; set; }

        public string SynchronizationResultText { get; set; }

        public string SyncStatuses { get; set; }

        public string VaHistoryExternalDbStatuses { get; set; }

        public GenericStatus VideoSharingServiceStatus { get; set; }

        public AccessControlStatuses AccessControlStatuses { get; set; }

        public string DatabaseStatuses { get; set; }

        public List<DataSourceStatus> DataSourceStatuses { get; set; } = new List<DataSourceStatus>();

        public List<DeviceStatus> DeviceStatuses { get; set; } = new List<DeviceStatus>();

        public string ExternalUserGroupStatuses { get; set; }

        public string GsmModemStatuses { get; set; }

        public List<IndicatorStatus> IndicatorStatuses { get; set; } = new List<IndicatorStatus>();

        public string MailSenderStatuses { get; set; }

        public string MqttClientStatuses { get; set; }

        public string OpcClientStatuses { get; set; }

        public List<ReportStatus> ReportStatuses { get; set; } = new List<ReportStatus>();

        public string ServiceStatuses { get; set; }
    }
}
