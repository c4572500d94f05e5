/*
 * Turns one of four kinds of server status record into a uniform grid row. Each constructor copies
 * the record's operation and result, converts its time from server to UI time, and tags the row
 * with the notification type matching the record's kind, so the grid can show and sort all four
 * kinds together.
 */
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System;
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    public class NotificationsEntryGridItem : TableItem
    {
        public NotificationsEntryGridItem(SyncStatus syncStatus)
        {
            this.Operation = syncStatus.Operation;
            this.Result = syncStatus.Result;
            // Converted here so every row's Time is already in UI time when the view model sorts
            // by it.
            this.Time = syncStatus.Time.FromServerToUiTime();
            this.NotificationType = ServerMonitoringNotificationType.ServerSync;
        }

        public NotificationsEntryGridItem(ExternalAuditSyncStatus externalAuditSyncStatus)
        {
            this.Operation = externalAuditSyncStatus.Operation;
            this.Result = externalAuditSyncStatus.Result;
            this.Time = externalAuditSyncStatus.Time.FromServerToUiTime();
            this.NotificationType = ServerMonitoringNotificationType.ExternalAuditSync;
        }

        public NotificationsEntryGridItem(VaHistoryExternalDbStatus vaHistoryExternalDbStatus)
        {
            this.Operation = vaHistoryExternalDbStatus.Operation;
            this.Result = vaHistoryExternalDbStatus.Result;
            this.Time = vaHistoryExternalDbStatus.Time.FromServerToUiTime();
            this.NotificationType = ServerMonitoringNotificationType.VaHistoryExternalDatabase;
        }

        public NotificationsEntryGridItem(CloudServiceStatus syncStatus)
        {
            this.Operation = syncStatus.Operation;
            this.Result = syncStatus.Result;
            this.Time = syncStatus.Time.FromServerToUiTime();
            this.NotificationType = ServerMonitoringNotificationType.Cloud;
        }

        /// <summary>
        /// Set once by whichever constructor was used; the enum order ServerSync,
        /// ExternalAuditSync, VaHistoryExternalDatabase, Cloud is also the tie-break order when
        /// rows share a time.
        /// </summary>
        public ServerMonitoringNotificationType NotificationType { get; }
        public object Operation { get; }
        public int Result { get; }
        public DateTime? Time { get; }

        /// <summary>
        /// Each value's display name is looked up in the Resources strings by the key given in its
        /// Display attribute.
        /// </summary>
        public enum ServerMonitoringNotificationType
        {
            [Display(ResourceType = typeof(Resources), Name = "ServerMonitoringNotificationType_Server")]
            ServerSync,

            [Display(ResourceType = typeof(Resources), Name = "ServerMonitoringNotificationType_ExternalAudit")]
            ExternalAuditSync,

            [Display(ResourceType = typeof(Resources), Name = "ServerMonitoringNotificationType_VAHistoryExternalDatabase")]
            VaHistoryExternalDatabase,

            [Display(ResourceType = typeof(Resources), Name = "ServerMonitoringNotificationType_Cloud")]
            Cloud
        }
    }
}
