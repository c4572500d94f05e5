// Stand-in for the video management server's ServerStatus data, with the members the console uses.

using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// Holds status data only: every list property starts as an empty list, while the strings and
    /// the object-valued properties (FailoverStatus, PerformanceStatus, ProductVersion,
    /// VideoSharingServiceStatus, AccessControlStatuses) stay null until set.
    /// </summary>
    public class ServerStatus
    {
        public List<ChannelStatus> ChannelStatuses { get; set; } = new List<ChannelStatus>();

        public List<CloudServiceStatus> CloudServiceStatuses { get; set; } = new List<CloudServiceStatus>();

        public TimeSpan ConfigurationLoadingTime { get; set; }

        public int ConfigurationUpdateResult { get; set; }

        public string ConfigurationUpdateResultText { get; set; }

        public int ConnectionResult { get; set; }

        public string ConnectionResultText { get; set; }

        public double ConnectionTime { get; set; }

        public int DatabaseVersion { get; set; }

        public List<ExternalAuditSyncStatus> ExternalAuditSyncStatuses { get; set; } = new List<ExternalAuditSyncStatus>();

        public int FailoverClusterId { get; set; }

        public int FailoverServerId { get; set; }

        public FailoverServerStatus FailoverStatus { get; set; }

        public PerformanceServerStatus PerformanceStatus { get; set; }

        public Version ProductVersion { get; set; }

        public List<RecordingDiskStatus> RecordingDiskStatuses { get; set; } = new List<RecordingDiskStatus>();

        public int RemoteServerId { get; set; }

        public int ResourceId { get; set; }

        public double StatusTime { get; set; }

        public int SynchronizationResult { get; set; }

        public string SynchronizationResultText { get; set; }

        public List<SyncStatus> SyncStatuses { get; set; } = new List<SyncStatus>();

        public List<VaHistoryExternalDbStatus> VaHistoryExternalDbStatuses { get; set; } = new List<VaHistoryExternalDbStatus>();

        public GenericStatus VideoSharingServiceStatus { get; set; }

        public AccessControlStatuses AccessControlStatuses { get; set; }

        public List<GenericStatus> DatabaseStatuses { get; set; } = new List<GenericStatus>();

        public List<DataSourceStatus> DataSourceStatuses { get; set; } = new List<DataSourceStatus>();

        public List<DeviceStatus> DeviceStatuses { get; set; } = new List<DeviceStatus>();

        public List<GenericStatus> ExternalUserGroupStatuses { get; set; } = new List<GenericStatus>();

        public List<GenericStatus> GsmModemStatuses { get; set; } = new List<GenericStatus>();

        public List<IndicatorStatus> IndicatorStatuses { get; set; } = new List<IndicatorStatus>();

        public List<GenericStatus> MailSenderStatuses { get; set; } = new List<GenericStatus>();

        public List<GenericStatus> ModbusClientStatuses { get; set; } = new List<GenericStatus>();

        public List<GenericStatus> MqttClientStatuses { get; set; } = new List<GenericStatus>();

        public List<OpcClientStatus> OpcClientStatuses { get; set; } = new List<OpcClientStatus>();

        public List<ReportStatus> ReportStatuses { get; set; } = new List<ReportStatus>();

        public List<GenericStatus> ServiceStatuses { get; set; } = new List<GenericStatus>();
    }
}
