#pragma warning disable 1591

namespace Garvanex.Shell.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Mail server.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_mail_server {
            get {
                // Each getter looks up its key at call time, with no caching in the property
                // itself. A null resourceCulture means the current UI culture is used. An unknown
                // key makes GetString return null, so the key literal must match the resource
                // entry name exactly, including spelling.
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_mail_server", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_map {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_map", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Map group.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_map_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_map_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modbus server.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_Modbus_client {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_Modbus_client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mqtt client.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_Mqtt_client {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_Mqtt_client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_network {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OAuth user.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_OAuth_user {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_OAuth_user", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Onvif server.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_OnvifServer {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_OnvifServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opc client.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_OpcClient {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_OpcClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_output {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Area.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_partition {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_partition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick access item.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_quickAccessItem {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_quickAccessItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording Configuration.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_recording_configuration {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_recording_configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording profile.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_recording_profile {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_recording_profile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording schedule.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_recording_schedule {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_recording_schedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_report {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rule.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_rule {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_rule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_schedule {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_schedule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scheduled permission.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_scheduledPermission {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_scheduledPermission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_server {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_server", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server group.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_server_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_server_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shared channel.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_shared_channel {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_shared_channel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sms authetcation notification.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_SmsAuthNotification {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_SmsAuthNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_storage {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_storage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aspect Ratio Subject.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_subjectFr {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_subjectFr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LPR Subject.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_subjectLpr {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_subjectLpr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_tag {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_tag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time series database.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_TimeSeriesDatabase {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_TimeSeriesDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_user {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_user", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User button.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_user_button {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_user_button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User button group.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_user_button_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_user_button_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User calendar.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_user_calendar {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_user_calendar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User group.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_user_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_user_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video analytics history database.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_VAHistoryExternalDatabase {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_VAHistoryExternalDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variable.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_Variable {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_Variable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linking channel.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_variable_channel {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_variable_channel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data source.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_variable_data_source {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_variable_data_source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counter.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_VcaCounter {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_VcaCounter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video wall.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_video_wall {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_video_wall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video wall group.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_video_wall_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_video_wall_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visual group.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_visual_group {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_visual_group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web page.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_web_page {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_web_page", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zone.
        /// </summary>
        public static string ServerModelHelpers_CsObjectInfos_New_zone {
            get {
                return ResourceManager.GetString("ServerModelHelpers_CsObjectInfos_New_zone", resourceCulture);
            }
        }
        
        /// <summary>
        /// There is no summary here, but the getter follows the same rule: the displayed text comes
        /// only from the resource entry whose name matches this key.
        /// </summary>
        public static string ServerModelHelpers_UpdateStorageMap_Default {
            get {
                return ResourceManager.GetString("ServerModelHelpers_UpdateStorageMap_Default", resourceCulture);
            }
        }
        
        /// <summary>
        /// Storage map label looked up by key. It returns null if the entry is absent in both the
        /// current culture and the neutral resources.
        /// </summary>
        public static string ServerModelHelpers_UpdateStorageMap_Disabled {
            get {
                return ResourceManager.GetString("ServerModelHelpers_UpdateStorageMap_Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        /// Storage map label looked up by key. It falls back to the neutral resources when the
        /// current culture has no entry.
        /// </summary>
        public static string ServerModelHelpers_UpdateStorageMap_Fallback {
            get {
                return ResourceManager.GetString("ServerModelHelpers_UpdateStorageMap_Fallback", resourceCulture);
            }
        }
        
        /// <summary>
        /// Storage map label looked up by key, under the same lookup rules as the other storage map
        /// labels.
        /// </summary>
        public static string ServerModelHelpers_UpdateStorageMap_Readonly {
            get {
                return ResourceManager.GetString("ServerModelHelpers_UpdateStorageMap_Readonly", resourceCulture);
            }
        }
        
        /// <summary>
        /// Notification type label. The key is spelled out in full, so renaming the property alone
        /// does not change which text is shown.
        /// </summary>
        public static string ServerMonitoringNotificationType_Cloud {
            get {
                return ResourceManager.GetString("ServerMonitoringNotificationType_Cloud", resourceCulture);
            }
        }
        
        /// <summary>
        /// Notification type label looked up by its own key.
        /// </summary>
        public static string ServerMonitoringNotificationType_ExternalAudit {
            get {
                return ResourceManager.GetString("ServerMonitoringNotificationType_ExternalAudit", resourceCulture);
            }
        }
        
        /// <summary>
        /// Notification type label looked up by its own key.
        /// </summary>
        public static string ServerMonitoringNotificationType_Server {
            get {
                return ResourceManager.GetString("ServerMonitoringNotificationType_Server", resourceCulture);
            }
        }
        
        /// <summary>
        /// Notification type label looked up by its own key.
        /// </summary>
        public static string ServerMonitoringNotificationType_VAHistoryExternalDatabase {
            get {
                return ResourceManager.GetString("ServerMonitoringNotificationType_VAHistoryExternalDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failover.
        /// </summary>
        public static string Servers2TableView_FailoverServerTitleColumn_Caption {
            get {
                return ResourceManager.GetString("Servers2TableView_FailoverServerTitleColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id.
        /// </summary>
        public static string Servers2TableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("Servers2TableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to O.
        /// </summary>
        public static string Servers2TableView_ImageColumn_Caption {
            // The caption is a single character, which keeps the image column narrow. The same
            // single-character caption is repeated under separate keys for each table.
            get {
                return ResourceManager.GetString("Servers2TableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server.
        /// </summary>
        public static string Servers2TableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("Servers2TableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add a new server.
        /// </summary>
        public static string Servers2TableViewModel_Actions_AddServer_Text {
            get {
                return ResourceManager.GetString("Servers2TableViewModel_Actions_AddServer_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change redundant server.
        /// </summary>
        public static string Servers2TableViewModel_Actions_ChangeFailoverServer_Text {
            get {
                return ResourceManager.GetString("Servers2TableViewModel_Actions_ChangeFailoverServer_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove selected servers.
        /// </summary>
        public static string Servers2TableViewModel_Actions_RemoveServer_Text {
            get {
                return ResourceManager.GetString("Servers2TableViewModel_Actions_RemoveServer_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low system disk space.
        /// </summary>
        public static string ServersResourceTableItem_Low_system_disk_space {
            get {
                return ResourceManager.GetString("ServersResourceTableItem_Low_system_disk_space", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server ID must be in &apos;{UUID}&apos; format.
        /// </summary>
        public static string ServersResourceTableItem_WrongServerIdFormat {
            // The braces around UUID are literal text here, not a format placeholder. Passing this
            // string to string.Format would throw, because "UUID" is not a numeric index.
            get {
                return ResourceManager.GetString("ServersResourceTableItem_WrongServerIdFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration updated.
        /// </summary>
        public static string ServersTableItem_ConfigurationUpdated {
            get {
                return ResourceManager.GetString("ServersTableItem_ConfigurationUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online.
        /// </summary>
        public static string ServersTableItem_Connected {
            get {
                return ResourceManager.GetString("ServersTableItem_Connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offline ({0:F0}s).
        /// </summary>
        public static string ServersTableItem_Disconnected_Format {
            // The text has one placeholder formatted with F0, so the value passed to string.Format
            // is shown with no decimals; 12.6 seconds renders as "Offline (13s)". Passing no
            // argument makes string.Format throw a FormatException.
            get {
                return ResourceManager.GetString("ServersTableItem_Disconnected_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not synchronized ({0:F0}s).
        /// </summary>
        public static string ServersTableItem_ServersTableItem_Not_synchronized_Format {
            // Uses the same F0 seconds pattern as the offline text, so 4.2 renders as "Not
            // synchronized (4s)". Any translation must keep the {0:F0} placeholder or the caller's
            // string.Format call will fail or drop the number.
            get {
                return ResourceManager.GetString("ServersTableItem_ServersTableItem_Not_synchronized_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not updated ({0:F0}s).
        /// </summary>
        public static string ServersTableItem_ServersTableItem_NotConfigurationUpdated_Format {
            // Uses the same F0 seconds pattern; 30.49 renders as "Not updated (30s)". The
            // placeholder index must stay 0 in every localized copy.
            get {
                return ResourceManager.GetString("ServersTableItem_ServersTableItem_NotConfigurationUpdated_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting.
        /// </summary>
        public static string ServersTableItem_ServersTableItem_SynchronizationPending {
            get {
                return ResourceManager.GetString("ServersTableItem_ServersTableItem_SynchronizationPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronized.
        /// </summary>
        public static string ServersTableItem_Synchronized {
            get {
                return ResourceManager.GetString("ServersTableItem_Synchronized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failover.
        /// </summary>
        public static string ServersTableView_FailoverClusterColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_FailoverClusterColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id.
        /// </summary>
        public static string ServersTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to O.
        /// </summary>
        public static string ServersTableView_ImageColumn_Caption {
            // The caption is a single character, the same as the other image columns, but it is
            // kept under its own key so each table can be translated independently.
            get {
                return ResourceManager.GetString("ServersTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HTTP port.
        /// </summary>
        public static string ServersTableView_Internet_HttpColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Internet_HttpColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VMS port.
        /// </summary>
        public static string ServersTableView_Internet_VmsColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Internet_VmsColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External IP.
        /// </summary>
        public static string ServersTableView_Internetl_IPColumn_Caption {
            // The key string must stay exactly as the resource entry is named. Correcting the
            // spelling in only one of the two places would make the lookup return null.
            get {
                return ResourceManager.GetString("ServersTableView_Internetl_IPColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HTTP port.
        /// </summary>
        public static string ServersTableView_Local_HttpColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Local_HttpColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Internal IP.
        /// </summary>
        public static string ServersTableView_Local_IPColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Local_IPColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VMS port.
        /// </summary>
        public static string ServersTableView_Local_VmsColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Local_VmsColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AC ID.
        /// </summary>
        public static string ServersTableView_Monitoring_ActiveConfigurationColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ActiveConfigurationColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conf. ID.
        /// </summary>
        public static string ServersTableView_Monitoring_ConfigurationColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ConfigurationColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last conf. time.
        /// </summary>
        public static string ServersTableView_Monitoring_ConfigurationLoadTimeColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ConfigurationLoadTimeColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online since.
        /// </summary>
        public static string ServersTableView_Monitoring_ConnectedColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ConnectedColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection method.
        /// </summary>
        public static string ServersTableView_Monitoring_ConnectionColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ConnectionColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last connection result.
        /// </summary>
        public static string ServersTableView_Monitoring_ConnectionResultColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ConnectionResultColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection.
        /// </summary>
        public static string ServersTableView_Monitoring_ConnectionTextColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ConnectionTextColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last connection time.
        /// </summary>
        public static string ServersTableView_Monitoring_ConnectionTimeColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ConnectionTimeColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage version.
        /// </summary>
        public static string ServersTableView_Monitoring_DatabaseVersion_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_DatabaseVersion_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to eaAudit.
        /// </summary>
        public static string ServersTableView_Monitoring_ExternalAuditStatus_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ExternalAuditStatus_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failover.
        /// </summary>
        public static string ServersTableView_Monitoring_FailoverClusterColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_FailoverClusterColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mirror.
        /// </summary>
        public static string ServersTableView_Monitoring_FailoverServerColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_FailoverServerColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mirror status.
        /// </summary>
        public static string ServersTableView_Monitoring_FailoverStatusColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_FailoverStatusColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id.
        /// </summary>
        public static string ServersTableView_Monitoring_IdColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_IdColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to O.
        /// </summary>
        public static string ServersTableView_Monitoring_ImageColumn_Caption {
            // The caption is a single character for the monitoring table's image column, kept
            // under its own key.
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_ImageColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sync. time.
        /// </summary>
        public static string ServersTableView_Monitoring_StatusUpdateTimeColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_StatusUpdateTimeColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization method.
        /// </summary>
        public static string ServersTableView_Monitoring_SynchronizationColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_SynchronizationColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization method.
        /// </summary>
        public static string ServersTableView_Monitoring_SynchronizationTextColumn_Caption {
            // Shares its text with the synchronization method column above, but has its own key,
            // so the two can diverge in a translation.
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_SynchronizationTextColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last sync. result.
        /// </summary>
        public static string ServersTableView_Monitoring_SynchronizedColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_SynchronizedColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronized.
        /// </summary>
        public static string ServersTableView_Monitoring_SynchronozationResultColumn_Caption {
            get {
                // The key must match the resource entry name character for character, whatever the
                // property name suggests.
                return ResourceManager.GetString("ServersTableView_Monitoring_SynchronozationResultColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string ServersTableView_Monitoring_TableItemStatusColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_TableItemStatusColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string ServersTableView_Monitoring_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_TitleColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to e.VA.H. Storage accelerator.
        /// </summary>
        public static string ServersTableView_Monitoring_VAHistoryExternalDatabaseStatus_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_VAHistoryExternalDatabaseStatus_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software version.
        /// </summary>
        public static string ServersTableView_Monitoring_VersionColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Monitoring_VersionColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection.
        /// </summary>
        public static string ServersTableView_NetworkColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_NetworkColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation.
        /// </summary>
        public static string ServersTableView_Operation_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Operation_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result.
        /// </summary>
        public static string ServersTableView_Result_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Result_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string ServersTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string ServersTableView_Type_Caption {
            get {
                return ResourceManager.GetString("ServersTableView_Type_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search servers.
        /// </summary>
        public static string ServersTableViewModel_Actions_PerformServerSearch {
            get {
                return ResourceManager.GetString("ServersTableViewModel_Actions_PerformServerSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connected/Disconnected: {0}.
        /// </summary>
        public static string ServersTableViewModel_Filters_IsConnected_Format {
            // Filter caption with one placeholder; a value of "Yes" renders as
            // "Connected/Disconnected: Yes".
            get {
                return ResourceManager.GetString("ServersTableViewModel_Filters_IsConnected_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronized/Unsynchronized: {0}.
        /// </summary>
        public static string ServersTableViewModel_Filters_IsSynchronized_Format {
            // Filter caption with one placeholder, filled the same way as the connected filter
            // caption.
            get {
                return ResourceManager.GetString("ServersTableViewModel_Filters_IsSynchronized_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servers: {0}.
        /// </summary>
        public static string ServersTableViewModel_Filters_Server_Format {
            // Filter caption with one placeholder; "A, B" renders as "Servers: A, B".
            get {
                return ResourceManager.GetString("ServersTableViewModel_Filters_Server_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server groups: {0}.
        /// </summary>
        public static string ServersTableViewModel_Filters_ServerGroup_Format {
            // Filter caption with one placeholder for the selected server groups.
            get {
                return ResourceManager.GetString("ServersTableViewModel_Filters_ServerGroup_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New mirror server.
        /// </summary>
        public static string ServersTableViewModel_NewMirrorServer {
            get {
                return ResourceManager.GetString("ServersTableViewModel_NewMirrorServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string ServersTableViewModel_Server_Unknown {
            get {
                return ResourceManager.GetString("ServersTableViewModel_Server_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server storage.
        /// </summary>
        public static string ServerStorageView_Caption {
            get {
                return ResourceManager.GetString("ServerStorageView_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage.
        /// </summary>
        public static string ServerStorageView_Text {
            get {
                return ResourceManager.GetString("ServerStorageView_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connected.
        /// </summary>
        public static string ServersView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("ServersView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} ({1}).
        /// </summary>
        public static string ServerTitle_DisplayName {
            // Takes two arguments in order; "Main" and "2" give "Main (2)". A translation may
            // reorder {0} and {1}, but it must not add a third placeholder, because callers supply
            // only two.
            get {
                return ResourceManager.GetString("ServerTitle_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New server.
        /// </summary>
        public static string ServerTitle_Missing {
            get {
                return ResourceManager.GetString("ServerTitle_Missing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server settings.
        /// </summary>
        public static string ServerView_Caption {
            get {
                return ResourceManager.GetString("ServerView_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server.
        /// </summary>
        public static string ServerView_Text {
            get {
                return ResourceManager.GetString("ServerView_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rebooting server...
        /// </summary>
        public static string ServerViewModel_ServerRestartRequired {
            get {
                // A status text shown after a restart is started, separate from the confirmation
                // question that comes before it.
                return ResourceManager.GetString("ServerViewModel_ServerRestartRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to reboot the server?.
        /// </summary>
        public static string ServerViewModel_ServerRestartRequired_Question {
            get {
                // The question text ends in "?." because the generated summary appends a period to
                // the resource value. Only the resource value itself is displayed.
                return ResourceManager.GetString("ServerViewModel_ServerRestartRequired_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected server has unsaved changes. If you proceed, these changes will be lost..
        /// </summary>
        public static string ServerViewModel_UnsavedChangesInStorageWarningText {
            get {
                // A warning shown before unsaved server changes are discarded. The text promises
                // loss, so it should only be shown where proceeding really drops those changes.
                return ResourceManager.GetString("ServerViewModel_UnsavedChangesInStorageWarningText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        public static string SettingsPageViewModel_Text {
            get {
                return ResourceManager.GetString("SettingsPageViewModel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string SettingsView_CancelButtonText {
            get {
                return ResourceManager.GetString("SettingsView_CancelButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string SettingsView_OkButtonText {
            get {
                return ResourceManager.GetString("SettingsView_OkButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        public static string SettingsViewModel_Caption {
            get {
                return ResourceManager.GetString("SettingsViewModel_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application restart is reqired to apply the changes.
        /// </summary>
        public static string SettingsViewModel_Validate_Application_restart_is_reqired_to_apply_the_changes {
            get {
                // The key keeps the same spelling as its resource entry. Changing one without the
                // other breaks the lookup.
                return ResourceManager.GetString("SettingsViewModel_Validate_Application_restart_is_reqired_to_apply_the_changes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Language has been changed.
        /// </summary>
        public static string SettingsViewModel_Validate_Language_has_been_changed {
            get {
                return ResourceManager.GetString("SettingsViewModel_Validate_Language_has_been_changed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Severity.
        /// </summary>
        public static string SeverityColumn_Caption {
            get {
                return ResourceManager.GetString("SeverityColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add more users.
        /// </summary>
        public static string seWizardViewModel_ExecuteUsersStep_VM_Heading {
            get {
                // The key begins with a lowercase prefix, and the lookup must use it unchanged.
                return ResourceManager.GetString("seWizardViewModel_ExecuteUsersStep_VM_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to add any more users on the server? These users will be able to log in with full access.
        /// </summary>
        public static string seWizardViewModel_ExecuteUsersStep_VM_Text {
            get {
                return ResourceManager.GetString("seWizardViewModel_ExecuteUsersStep_VM_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id.
        /// </summary>
        public static string SharedChannelsTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("SharedChannelsTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        public static string SharedChannelsTableView_IsEnabledColumn_Caption {
            get {
                return ResourceManager.GetString("SharedChannelsTableView_IsEnabledColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Server.
        /// </summary>
        public static string SharedChannelsTableView_SourceColumn_Caption {
            get {
                return ResourceManager.GetString("SharedChannelsTableView_SourceColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stream type.
        /// </summary>
        public static string SharedChannelsTableView_StreamTypeColumn_Caption {
            get {
                return ResourceManager.GetString("SharedChannelsTableView_StreamTypeColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Type.
        /// </summary>
        public static string SharedChannelsTableView_TypeColumn_Caption {
            get {
                return ResourceManager.GetString("SharedChannelsTableView_TypeColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable selected channels.
        /// </summary>
        public static string SharedChannelsTableViewModel_Actions_DisableChannel_Text {
            get {
                return ResourceManager.GetString("SharedChannelsTableViewModel_Actions_DisableChannel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable selected channels.
        /// </summary>
        public static string SharedChannelsTableViewModel_Actions_EnableChannel_Text {
            get {
                return ResourceManager.GetString("SharedChannelsTableViewModel_Actions_EnableChannel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled channels: {0}.
        /// </summary>
        public static string SharedChannelsTableViewModel_Filters_IsDisabled_Format {
            // Filter caption with one placeholder for the disabled-channel filter value.
            get {
                return ResourceManager.GetString("SharedChannelsTableViewModel_Filters_IsDisabled_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled channels: {0}.
        /// </summary>
        public static string SharedChannelsTableViewModel_Filters_IsEnabled_Format {
            // Filter caption with one placeholder for the enabled-channel filter value.
            get {
                return ResourceManager.GetString("SharedChannelsTableViewModel_Filters_IsEnabled_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string SharedChannelView_Details {
            get {
                return ResourceManager.GetString("SharedChannelView_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Cell.
        /// </summary>
        public static string SharedLayoutEditor_SelectAddableResource_Caption {
            get {
                return ResourceManager.GetString("SharedLayoutEditor_SelectAddableResource_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sharing mode label. The text lives only in the resources, so missing entries show up as
        /// null at runtime, not at build time.
        /// </summary>
        public static string SharingMode_CloudService {
            get {
                return ResourceManager.GetString("SharingMode_CloudService", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sharing mode label looked up by its own key.
        /// </summary>
        public static string SharingMode_Disabled {
            get {
                return ResourceManager.GetString("SharingMode_Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        /// Sharing mode label looked up by its own key.
        /// </summary>
        public static string SharingMode_PrivateService {
            get {
                return ResourceManager.GetString("SharingMode_PrivateService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start small business wizard.
        /// </summary>
        public static string SmallBusinessWizardViewModel_Caption {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Welcome to the small business wizard..
        /// </summary>
        public static string SmallBusinessWizardViewModel_Description_Line1 {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_Description_Line1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please use the wizard for the initial device and users setup..
        /// </summary>
        public static string SmallBusinessWizardViewModel_Description_Line2 {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_Description_Line2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup device to server.
        /// </summary>
        public static string SmallBusinessWizardViewModel_Device_ActionDescription {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_Device_ActionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device.
        /// </summary>
        public static string SmallBusinessWizardViewModel_Device_Caption {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_Device_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The wizard will add the specified device and attempt to record it.
        /// </summary>
        public static string SmallBusinessWizardViewModel_Device_DefaultDescription {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_Device_DefaultDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Setup users and notifications.
        /// </summary>
        public static string SmallBusinessWizardViewModel_EventsActions_ActionDescription {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_EventsActions_ActionDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Events and actions.
        /// </summary>
        public static string SmallBusinessWizardViewModel_EventsActions_Caption {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_EventsActions_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add more users and notification methods to your system (optional)..
        /// </summary>
        public static string SmallBusinessWizardViewModel_EventsActions_DefaultDescription {
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_EventsActions_DefaultDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device and server configuration complete. System is now recording.
        /// </summary>
        public static string SmallBusinessWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format {
            // Despite the Format suffix, the shown text has no placeholder. If a placeholder is
            // added to a translation, callers must pass a matching argument.
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_ExecuteDeviceAndChannelsStep_Completed_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Events and actions setup complete.
        /// </summary>
        public static string SmallBusinessWizardViewModel_ExecuteEventsActionsStep_Completed_Format {
            // The shown text has no placeholder even though the name ends in Format.
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_ExecuteEventsActionsStep_Completed_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User setup complete.
        /// </summary>
        public static string SmallBusinessWizardViewModel_ExecuteUsersStep_Completed_Format {
            // The shown text has no placeholder even though the name ends in Format.
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_ExecuteUsersStep_Completed_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Would you like to configure additional users and events in your VMS?.
        /// </summary>
        public static string SmallBusinessWizardViewModel_ExecuteUsersStep_Question {
            // The text ends in a {0} placeholder, so it has to be used through string.Format.
            // Shown raw, the literal braces would appear on screen.
            get {
                return ResourceManager.GetString("SmallBusinessWizardViewModel_ExecuteUsersStep_Question", resourceCulture);
            }
        }
    }
}
