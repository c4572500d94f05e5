namespace Garvanex.Shell.Properties {
    public partial class Resources {
        
        public static string ConnectionsViewModel_Cloud_connection {
            get {
                return ResourceManager.GetString("ConnectionsViewModel_Cloud_connection", resourceCulture);
            }
        }
        
        public static string ConnectionsViewModel_Connection {
            get {
                return ResourceManager.GetString("ConnectionsViewModel_Connection", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_ChangePassword_Password_change_not_allowed {
            get {
                return ResourceManager.GetString("ConsoleApplication_ChangePassword_Password_change_not_allowed", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_ChangePassword_Password_change_not_allowed_text {
            get {
                return ResourceManager.GetString("ConsoleApplication_ChangePassword_Password_change_not_allowed_text", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_ChangePassword_Unable_to_change_password {
            get {
                return ResourceManager.GetString("ConsoleApplication_ChangePassword_Unable_to_change_password", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_CheckForUpdates_Never_check_for_updates {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckForUpdates_Never_check_for_updates", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_CheckForUpdates_Remind_me_later {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckForUpdates_Remind_me_later", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_CheckForUpdates_Skip_this_update {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckForUpdates_Skip_this_update", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_CheckForUpdates_UpdateAvailableCaption {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckForUpdates_UpdateAvailableCaption", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_CheckForUpdates_UpdateAvailableHeaderFormat {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckForUpdates_UpdateAvailableHeaderFormat", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_CheckForUpdates_UpdateAvailableMessageFormat {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckForUpdates_UpdateAvailableMessageFormat", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_CheckPassword_Warning {
            get {
                return ResourceManager.GetString("ConsoleApplication_CheckPassword_Warning", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_ExternalAuth_Progress_Caption_Format {
            get {
                return ResourceManager.GetString("ConsoleApplication_ExternalAuth_Progress_Caption_Format", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_ExternalAuth_Progress_Text_Format {
            get {
                return ResourceManager.GetString("ConsoleApplication_ExternalAuth_Progress_Text_Format", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_GetExternalUserCredentials_AuthProvidersNotConfigured {
            get {
                return ResourceManager.GetString("ConsoleApplication_GetExternalUserCredentials_AuthProvidersNotConfigured", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Invalid_license_Caption {
            get {
                return ResourceManager.GetString("ConsoleApplication_Invalid_license_Caption", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Invalid_license_Header {
            get {
                return ResourceManager.GetString("ConsoleApplication_Invalid_license_Header", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Invalid_license_Text {
            get {
                return ResourceManager.GetString("ConsoleApplication_Invalid_license_Text", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_License_expired_Caption {
            get {
                return ResourceManager.GetString("ConsoleApplication_License_expired_Caption", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_License_expired_Header {
            get {
                return ResourceManager.GetString("ConsoleApplication_License_expired_Header", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_License_expired_Text {
            get {
                return ResourceManager.GetString("ConsoleApplication_License_expired_Text", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Local_Server_is_not_configured {
            get {
                return ResourceManager.GetString("ConsoleApplication_Local_Server_is_not_configured", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Login_Connection_Failed {
            get {
                return ResourceManager.GetString("ConsoleApplication_Login_Connection_Failed", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Login_NoConfigurationManagerMessage {
            get {
                return ResourceManager.GetString("ConsoleApplication_Login_NoConfigurationManagerMessage", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Login_UpgradeMessage {
            get {
                return ResourceManager.GetString("ConsoleApplication_Login_UpgradeMessage", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Login_UpgradeMessageCaption {
            get {
                return ResourceManager.GetString("ConsoleApplication_Login_UpgradeMessageCaption", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Run_server_setup_wizard {
            get {
                return ResourceManager.GetString("ConsoleApplication_Run_server_setup_wizard", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_Server_service_is_not_running {
            get {
                return ResourceManager.GetString("ConsoleApplication_Server_service_is_not_running", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_SessionIsClosed {
            get {
                return ResourceManager.GetString("ConsoleApplication_SessionIsClosed", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_StartImportConfiguration_Db_FileFilter {
            get {
                return ResourceManager.GetString("ConsoleApplication_StartImportConfiguration_Db_FileFilter", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_StartImportConfiguration_Open_db_file {
            get {
                return ResourceManager.GetString("ConsoleApplication_StartImportConfiguration_Open_db_file", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_StartImportConfiguration_Open_xml_file {
            get {
                return ResourceManager.GetString("ConsoleApplication_StartImportConfiguration_Open_xml_file", resourceCulture);
            }
        }
        
        public static string ConsoleApplication_StartImportConfiguration_XML_FileFilter {
            get {
                return ResourceManager.GetString("ConsoleApplication_StartImportConfiguration_XML_FileFilter", resourceCulture);
            }
        }
        
        public static string ControlDigitalOutputActionDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("ControlDigitalOutputActionDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }
        
        public static string ControlPanelTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("ControlPanelTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string ControlPanelTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("ControlPanelTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string ControlPanelTableViewModel_Filters_ControlPanel_Format {
            get {
                return ResourceManager.GetString("ControlPanelTableViewModel_Filters_ControlPanel_Format", resourceCulture);
            }
        }
        
        public static string CopyDeviceView_AddDevices_Caption {
            get {
                return ResourceManager.GetString("CopyDeviceView_AddDevices_Caption", resourceCulture);
            }
        }
        
        public static string CounterConfigDetailViewModel_ExecuteSelectCounterCommand_TableCation {
            get {
                return ResourceManager.GetString("CounterConfigDetailViewModel_ExecuteSelectCounterCommand_TableCation", resourceCulture);
            }
        }
        
        public static string CounterDataOperationState_Deleted {
            get {
                return ResourceManager.GetString("CounterDataOperationState_Deleted", resourceCulture);
            }
        }
        
        public static string CounterDataOperationState_Deleting {
            get {
                return ResourceManager.GetString("CounterDataOperationState_Deleting", resourceCulture);
            }
        }
        
        public static string CounterDataOperationState_Failed {
            get {
                return ResourceManager.GetString("CounterDataOperationState_Failed", resourceCulture);
            }
        }
        
        public static string CounterDataOperationState_None {
            get {
                return ResourceManager.GetString("CounterDataOperationState_None", resourceCulture);
            }
        }
        
        public static string CounterDataOperationState_Queued {
            get {
                return ResourceManager.GetString("CounterDataOperationState_Queued", resourceCulture);
            }
        }
        
        public static string CounterDataViewModel_Delete_Format {
            get {
                return ResourceManager.GetString("CounterDataViewModel_Delete_Format", resourceCulture);
            }
        }
        
        public static string CounterLinkedResourceEditor_SelectAddableResource_Caption {
            get {
                return ResourceManager.GetString("CounterLinkedResourceEditor_SelectAddableResource_Caption", resourceCulture);
            }
        }
        
        public static string CounterLinkedResourceEditor_SelectAddableResource_TableCaption {
            get {
                return ResourceManager.GetString("CounterLinkedResourceEditor_SelectAddableResource_TableCaption", resourceCulture);
            }
        }
        
        public static string CountersFilterView_ChartOptions_Text {
            get {
                return ResourceManager.GetString("CountersFilterView_ChartOptions_Text", resourceCulture);
            }
        }
        
        public static string CountersFilterView_FilterCounters_Text {
            get {
                return ResourceManager.GetString("CountersFilterView_FilterCounters_Text", resourceCulture);
            }
        }
        
        public static string CountersTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("CountersTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string CountersTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("CountersTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string CountersTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("CountersTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string CountersTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("CountersTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string CountersTableViewModel_Delete_vca_data {
            get {
                return ResourceManager.GetString("CountersTableViewModel_Delete_vca_data", resourceCulture);
            }
        }
        
        public static string CountersTableViewModel_Manage_counter_data {
            get {
                return ResourceManager.GetString("CountersTableViewModel_Manage_counter_data", resourceCulture);
            }
        }
        
        public static string CounterView_Caption {
            get {
                return ResourceManager.GetString("CounterView_Caption", resourceCulture);
            }
        }
        
        public static string CounterView_Text {
            get {
                return ResourceManager.GetString("CounterView_Text", resourceCulture);
            }
        }
        
        public static string CreateReplicationViewModel_Caption_Replication_channel_options {
            get {
                return ResourceManager.GetString("CreateReplicationViewModel_Caption_Replication_channel_options", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_LinkedIndicator {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_LinkedIndicator", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_Radius {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_Radius", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_RotateIcon {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_RotateIcon", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_RotateImage {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_RotateImage", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_RotationAngle {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_RotationAngle", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_ShowSector {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_ShowSector", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_TrackLocation {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_TrackLocation", resourceCulture);
            }
        }
        
        public static string GarvanexCameraUiProperties_ViewAngle {
            get {
                return ResourceManager.GetString("GarvanexCameraUiProperties_ViewAngle", resourceCulture);
            }
        }
        
        public static string GarvanexControlPanelUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexControlPanelUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string GarvanexCounterUiProperties_Type_Counter {
            get {
                return ResourceManager.GetString("GarvanexCounterUiProperties_Type_Counter", resourceCulture);
            }
        }
        
        public static string GarvanexDataChannelUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexDataChannelUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string GarvanexDoorUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexDoorUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string GarvanexIndicatorUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexIndicatorUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string GarvanexIndicatorUiProperties_ShowState {
            get {
                return ResourceManager.GetString("GarvanexIndicatorUiProperties_ShowState", resourceCulture);
            }
        }
        
        public static string GarvanexMapFactory_Door_DefaultTitle_Format {
            get {
                return ResourceManager.GetString("GarvanexMapFactory_Door_DefaultTitle_Format", resourceCulture);
            }
        }
        
        public static string GarvanexMapFactory_SharedLayout_DefaultTitle_Format {
            get {
                return ResourceManager.GetString("GarvanexMapFactory_SharedLayout_DefaultTitle_Format", resourceCulture);
            }
        }
        
        public static string GarvanexMapLinkUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexMapLinkUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string GarvanexMapUiProperties_ImageLocation {
            get {
                return ResourceManager.GetString("GarvanexMapUiProperties_ImageLocation", resourceCulture);
            }
        }
        
        public static string GarvanexMapUiProperties_ImageSize {
            get {
                return ResourceManager.GetString("GarvanexMapUiProperties_ImageSize", resourceCulture);
            }
        }
        
        public static string GarvanexMapUiProperties_Location {
            get {
                return ResourceManager.GetString("GarvanexMapUiProperties_Location", resourceCulture);
            }
        }
        
        public static string GarvanexMapUiProperties_LockSnapGrid {
            get {
                return ResourceManager.GetString("GarvanexMapUiProperties_LockSnapGrid", resourceCulture);
            }
        }
        
        public static string GarvanexMapUiProperties_MapSize {
            get {
                return ResourceManager.GetString("GarvanexMapUiProperties_MapSize", resourceCulture);
            }
        }
        
        public static string GarvanexMapUiProperties_ShowSnapGrid {
            get {
                return ResourceManager.GetString("GarvanexMapUiProperties_ShowSnapGrid", resourceCulture);
            }
        }
        
        public static string GarvanexMaximumObjectSizeRectangle_Title_Format {
            get {
                return ResourceManager.GetString("GarvanexMaximumObjectSizeRectangle_Title_Format", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_ApplyButtonText {
            get {
                return ResourceManager.GetString("GarvanexObjectView_ApplyButtonText", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_CancelButtonText {
            get {
                return ResourceManager.GetString("GarvanexObjectView_CancelButtonText", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AccessControlConfiguration {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AccessControlConfiguration", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AdministrationProfile {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AdministrationProfile", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AuditPolicy {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AuditPolicy", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AuthenticationPolicy {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AuthenticationPolicy", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AuthProviders {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AuthProviders", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AvailableChannels {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AvailableChannels", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AvailableGroups {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AvailableGroups", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AvailableMembers {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AvailableMembers", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AvailableResources {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AvailableResources", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AvailableSubjects {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AvailableSubjects", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AvailableTags {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AvailableTags", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_AvailableUsers {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_AvailableUsers", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_BookmarkPolicy {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_BookmarkPolicy", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Channel_audio_configuration {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Channel_audio_configuration", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Channel_configuration {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Channel_configuration", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Channel_inputs {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Channel_inputs", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Channel_outputs {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Channel_outputs", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Channels {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Channels", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Connections {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Connections", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_CrossLink_configuraton {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_CrossLink_configuraton", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_DataSource_configuration {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_DataSource_configuration", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_DeviceOnvif_configuraton {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_DeviceOnvif_configuraton", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Dewarp_configuration {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Dewarp_configuration", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Edge_configuraton {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Edge_configuraton", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Events_configuraton {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Events_configuraton", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_ExternalAudit {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_ExternalAudit", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_ExternalDatabases {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_ExternalDatabases", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_ExternalServiceEventsAndActions {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_ExternalServiceEventsAndActions", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Failover {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Failover", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_GlobalUserPermissions {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_GlobalUserPermissions", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Marking {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Marking", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Members {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Members", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Membership {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Membership", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_MobotixVaxAlprOnvifPlugin_configuraton {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_MobotixVaxAlprOnvifPlugin_configuraton", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Motion_detector {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Motion_detector", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Network {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Network", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_NtpServer {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_NtpServer", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_PanasonicAiRelayMapping {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_PanasonicAiRelayMapping", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Permissions {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Permissions", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_PushNotifications {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_PushNotifications", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_RelatedResources {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_RelatedResources", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Replication_configuraton {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Replication_configuraton", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Resources {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Resources", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Rtsp_configuraton {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Rtsp_configuraton", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SecurityPolicy {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SecurityPolicy", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SelectedChannels {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SelectedChannels", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SelectedGroups {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SelectedGroups", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SelectedMembers {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SelectedMembers", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SelectedResources {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SelectedResources", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SelectedSubjects {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SelectedSubjects", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SelectedTags {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SelectedTags", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SelectedUsers {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SelectedUsers", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Storage {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Storage", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Subjects {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Subjects", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SyslogServer {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SyslogServer", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_SystemPolicy {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_SystemPolicy", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Tags {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Tags", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_TimeBasedAccess {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_TimeBasedAccess", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_UriPage {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_UriPage", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_UserCalendarDays {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_UserCalendarDays", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Vca_configuraton {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Vca_configuraton", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Video_configuration {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Video_configuration", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_VideoFile_configuraton {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_VideoFile_configuraton", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_VideoOvelays {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_VideoOvelays", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_VideoSharingService {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_VideoSharingService", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_Watchdog {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_Watchdog", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_GetDefaultViewInfo_WebPage_configuraton {
            get {
                return ResourceManager.GetString("GarvanexObjectView_GetDefaultViewInfo_WebPage_configuraton", resourceCulture);
            }
        }
        
        public static string GarvanexObjectView_OkButtonText {
            get {
                return ResourceManager.GetString("GarvanexObjectView_OkButtonText", resourceCulture);
            }
        }
        
        public static string GarvanexObjectViewModel_Caption_Changed_Format {
            get {
                return ResourceManager.GetString("GarvanexObjectViewModel_Caption_Changed_Format", resourceCulture);
            }
        }
        
        public static string GarvanexObjectViewModel_Caption_NotChanged_Format {
            get {
                return ResourceManager.GetString("GarvanexObjectViewModel_Caption_NotChanged_Format", resourceCulture);
            }
        }
        
        public static string GarvanexPolygonlUiProperties_Type_Polygon {
            get {
                return ResourceManager.GetString("GarvanexPolygonlUiProperties_Type_Polygon", resourceCulture);
            }
        }
        
        public static string GarvanexPolylinelUiProperties_Type_Polyline {
            get {
                return ResourceManager.GetString("GarvanexPolylinelUiProperties_Type_Polyline", resourceCulture);
            }
        }
        
        public static string GarvanexPolylinelUiProperties_Type_Rule {
            get {
                return ResourceManager.GetString("GarvanexPolylinelUiProperties_Type_Rule", resourceCulture);
            }
        }
    }
}
