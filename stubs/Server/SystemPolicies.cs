// Stand-in for the video management server's system policies: system-wide switches, archive auditing, push
// notifications and the encryption cipher.

namespace CentralServer
{
    public class SystemPolicies
    {
        public SystemConfigurationFlags SystemConfigurationFlags { get; set; }

        public CloudPushNotificationFlags CloudPushNotificationFlags { get; set; }

        public int DetailedArchiveAuditIntervalSeconds { get; set; }

        public int RecentAchiveTimeSeconds { get; set; }

        public bool IsArchiveDeletionEnabled { get; set; }

        public EncryptionCipher EncryptionCipher { get; set; }
    }
}
