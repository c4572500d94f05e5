namespace Garvanex.Shell.Properties {
    public partial class Resources {
        
        public static string GarvanexPortalUiProperties_Type_shortcut {
            get {
                return ResourceManager.GetString("GarvanexPortalUiProperties_Type_shortcut", resourceCulture);
            }
        }
        
        public static string GarvanexPosOutputUiProperties_Type_Data_overlay {
            get {
                return ResourceManager.GetString("GarvanexPosOutputUiProperties_Type_Data_overlay", resourceCulture);
            }
        }
        
        public static string GarvanexRule_Delete_rule {
            get {
                return ResourceManager.GetString("GarvanexRule_Delete_rule", resourceCulture);
            }
        }
        
        public static string GarvanexSecurityOutputUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexSecurityOutputUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string GarvanexSecurityPartitionUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexSecurityPartitionUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string GarvanexSecurityZoneUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexSecurityZoneUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string GarvanexSharedLayoutUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexSharedLayoutUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_Color {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_Color", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_Enabled {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_Enabled", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_Icon {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_Icon", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_IconColor {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_IconColor", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_IconOutline {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_IconOutline", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_Label {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_Label", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_LinkedChannel {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_LinkedChannel", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_LockScale {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_LockScale", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_Opacity {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_Opacity", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_Outline {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_Outline", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_SectorColor {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_SectorColor", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_Shape {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_Shape", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_ShowLabel {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_ShowLabel", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_ShowTitle {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_ShowTitle", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_Title {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_Title", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_TitleColor {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_TitleColor", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_TitleOutline {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_TitleOutline", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_TitlePlacement {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_TitlePlacement", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_UseIndicatorColor {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_UseIndicatorColor", resourceCulture);
            }
        }
        
        public static string GarvanexUiProperties_Width {
            get {
                return ResourceManager.GetString("GarvanexUiProperties_Width", resourceCulture);
            }
        }
        
        public static string GarvanexUserButtonUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexUserButtonUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string GarvanexWebpageUiProperties_LinkedResource {
            get {
                return ResourceManager.GetString("GarvanexWebpageUiProperties_LinkedResource", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_ComposeDeviceChannelTitle_IsIndex_Format {
            get {
                return ResourceManager.GetString("CsObjectHelpers_ComposeDeviceChannelTitle_IsIndex_Format", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_ComposeDeviceChannelTitle_NotIndex_Format {
            get {
                return ResourceManager.GetString("CsObjectHelpers_ComposeDeviceChannelTitle_NotIndex_Format", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_ComposeDeviceTitle_Format {
            get {
                return ResourceManager.GetString("CsObjectHelpers_ComposeDeviceTitle_Format", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_ComposeTitleWithId_Format {
            get {
                return ResourceManager.GetString("CsObjectHelpers_ComposeTitleWithId_Format", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_GetActionParameterDisplayHtmlString_StateFormat {
            get {
                return ResourceManager.GetString("CsObjectHelpers_GetActionParameterDisplayHtmlString_StateFormat", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_GetDisplayTitle_Format {
            get {
                return ResourceManager.GetString("CsObjectHelpers_GetDisplayTitle_Format", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_GetPauseModeShortString_CreateSeparateAction {
            get {
                return ResourceManager.GetString("CsObjectHelpers_GetPauseModeShortString_CreateSeparateAction", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_GetPauseModeShortString_ExtendPostponedActionPauseTime {
            get {
                return ResourceManager.GetString("CsObjectHelpers_GetPauseModeShortString_ExtendPostponedActionPauseTime", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_GetTimerString_Format {
            get {
                return ResourceManager.GetString("CsObjectHelpers_GetTimerString_Format", resourceCulture);
            }
        }
        
        public static string CsObjectHelpers_GetTimerString_interval {
            get {
                return ResourceManager.GetString("CsObjectHelpers_GetTimerString_interval", resourceCulture);
            }
        }
        
        public static string CsObjectView_GetDefaultViewInfo_Folder {
            get {
                return ResourceManager.GetString("CsObjectView_GetDefaultViewInfo_Folder", resourceCulture);
            }
        }
        
        public static string CsObjectView_GetDefaultViewInfo_Folder_access {
            get {
                return ResourceManager.GetString("CsObjectView_GetDefaultViewInfo_Folder_access", resourceCulture);
            }
        }
        
        public static string CsObjectView_GetDefaultViewInfo_Linked_resources {
            get {
                return ResourceManager.GetString("CsObjectView_GetDefaultViewInfo_Linked_resources", resourceCulture);
            }
        }
        
        public static string Csv_Filename_Filter {
            get {
                return ResourceManager.GetString("Csv_Filename_Filter", resourceCulture);
            }
        }
        
        public static string Csv_Filename_SaveAs {
            get {
                return ResourceManager.GetString("Csv_Filename_SaveAs", resourceCulture);
            }
        }
        
        public static string CustomCommandListTableView_New_command {
            get {
                return ResourceManager.GetString("CustomCommandListTableView_New_command", resourceCulture);
            }
        }
        
        public static string CyberSecurity_AutomatedBackupWizardDatabasesAll_Message {
            get {
                return ResourceManager.GetString("CyberSecurity_AutomatedBackupWizardDatabasesAll_Message", resourceCulture);
            }
        }
        
        public static string CyberSecurity_AutomatedBackupWizardDirectoryDoesNotMatchConfigDrive_Message {
            get {
                return ResourceManager.GetString("CyberSecurity_AutomatedBackupWizardDirectoryDoesNotMatchConfigDrive_Message", resourceCulture);
            }
        }
        
        public static string CyberSecurity_AutomatedBackupWizardInterval_Message_Format {
            get {
                return ResourceManager.GetString("CyberSecurity_AutomatedBackupWizardInterval_Message_Format", resourceCulture);
            }
        }
        
        public static string CyberSecurity_AutomatedBackupWizardModeEnabled_Message {
            get {
                return ResourceManager.GetString("CyberSecurity_AutomatedBackupWizardModeEnabled_Message", resourceCulture);
            }
        }
        
        public static string CyberSecurity_MaximumFilesToKeep_Message_Format {
            get {
                return ResourceManager.GetString("CyberSecurity_MaximumFilesToKeep_Message_Format", resourceCulture);
            }
        }
        
        public static string CyberSecurity_NeverLockAccountOnBadPassword_Message {
            get {
                return ResourceManager.GetString("CyberSecurity_NeverLockAccountOnBadPassword_Message", resourceCulture);
            }
        }
        
        public static string CyberSecurity_PasswordNeverExpires_Message {
            get {
                return ResourceManager.GetString("CyberSecurity_PasswordNeverExpires_Message", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerAuditPolicyServerSecurityEnabled_Message {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerAuditPolicyServerSecurityEnabled_Message", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerAuthenticationPolicyTwoFactorEnabled_Message {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerAuthenticationPolicyTwoFactorEnabled_Message", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerConnectionsClientServerConnectionEncryption_Message {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerConnectionsClientServerConnectionEncryption_Message", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerConnectionsHttps_Message {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerConnectionsHttps_Message", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerSecurityPolicyMaxNumberOfDaysBetweenPasswordChange_Message_Format {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerSecurityPolicyMaxNumberOfDaysBetweenPasswordChange_Message_Format", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerSecurityPolicyMaxNumberOfSimultaneousConnections_Message_Format {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerSecurityPolicyMaxNumberOfSimultaneousConnections_Message_Format", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerSecurityPolicyMaxUnsuccessfulLoginAttempts_Message_Format {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerSecurityPolicyMaxUnsuccessfulLoginAttempts_Message_Format", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerSecurityPolicyMinimumDigits_Message_Format {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerSecurityPolicyMinimumDigits_Message_Format", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerSecurityPolicyMinimumLowercaseLetters_Message_Format {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerSecurityPolicyMinimumLowercaseLetters_Message_Format", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerSecurityPolicyMinimumSpecialSymbols_Message_Format {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerSecurityPolicyMinimumSpecialSymbols_Message_Format", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerSecurityPolicyMinimumUppercaseLetters_Message_Format {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerSecurityPolicyMinimumUppercaseLetters_Message_Format", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerSecurityPolicyNumberOfPasswordsToRemember_Message_Format {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerSecurityPolicyNumberOfPasswordsToRemember_Message_Format", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerSecurityPolicyPasswordLength_Message_Format {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerSecurityPolicyPasswordLength_Message_Format", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerSecurityPolicyPropertyDisabled_Message_Format {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerSecurityPolicyPropertyDisabled_Message_Format", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerStorageEncryption_Message {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerStorageEncryption_Message", resourceCulture);
            }
        }
        
        public static string CyberSecurity_ServerStorageEncryption_Message2 {
            get {
                return ResourceManager.GetString("CyberSecurity_ServerStorageEncryption_Message2", resourceCulture);
            }
        }
        
        public static string CyberSecuritySetupView_SecurityLevel_Format {
            get {
                return ResourceManager.GetString("CyberSecuritySetupView_SecurityLevel_Format", resourceCulture);
            }
        }
        
        public static string CyberSecuritySetupViewModel_CyberSecurity {
            get {
                return ResourceManager.GetString("CyberSecuritySetupViewModel_CyberSecurity", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeView_Security_checks {
            get {
                return ResourceManager.GetString("CyberSecurityTreeView_Security_checks", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_1_day {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_1_day", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_2_days {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_2_days", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_5_days {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_5_days", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_All {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_All", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_all_enabled {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_all_enabled", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Apply_check_for_password_complexity {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Apply_check_for_password_complexity", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Client_Server_connection_encryption {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Client_Server_connection_encryption", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_DBs {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_DBs", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Directory {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Directory", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Doesn_t_match_configuration_drive {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Doesn_t_match_configuration_drive", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_EnableTwoFactorAuthentication {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_EnableTwoFactorAuthentication", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Encryption {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Encryption", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Encryption_password {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Encryption_password", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_HTTPS {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_HTTPS", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Interval {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Interval", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Max_number_of_days_between_password_change {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Max_number_of_days_between_password_change", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Max_number_of_simultaneous_connections {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Max_number_of_simultaneous_connections", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Max_unsuccessful_login_attempts {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Max_unsuccessful_login_attempts", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Maximum_files_to_keep {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Maximum_files_to_keep", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Minimum_digits {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Minimum_digits", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Minimum_lowercase_letters {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Minimum_lowercase_letters", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Minimum_special_symbols {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Minimum_special_symbols", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Minimum_uppercase_letters {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Minimum_uppercase_letters", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_MinimumPasswordLength {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_MinimumPasswordLength", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Mode {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Mode", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Never_lock_account_on_bad_password {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Never_lock_account_on_bad_password", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Number_of_passwords_to_remember {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Number_of_passwords_to_remember", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Password {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Password", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Password_never_expires {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Password_never_expires", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_CreateItems_Server_security {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_CreateItems_Server_security", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfAuthTokenReset {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfAuthTokenReset", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfDisabled {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfDisabled", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfExpired {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfExpired", resourceCulture);
            }
        }
        
        public static string CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfPasswordChanged {
            get {
                return ResourceManager.GetString("CyberSecurityTreeViewModel_ServerSecurityPolicyDisconnectIfPasswordChanged", resourceCulture);
            }
        }
        
        public static string CyberSecurityViewModel_Active_issues_format {
            get {
                return ResourceManager.GetString("CyberSecurityViewModel_Active_issues_format", resourceCulture);
            }
        }
        
        public static string CyberSecurityViewModel_Calculating_issues {
            get {
                return ResourceManager.GetString("CyberSecurityViewModel_Calculating_issues", resourceCulture);
            }
        }
        
        public static string CyberSecurityViewModel_Inactive_issues_format {
            get {
                return ResourceManager.GetString("CyberSecurityViewModel_Inactive_issues_format", resourceCulture);
            }
        }
        
        public static string CyberSecurityViewModel_No_issues {
            get {
                return ResourceManager.GetString("CyberSecurityViewModel_No_issues", resourceCulture);
            }
        }
        
        public static string DatabaseSetupViewModel_DatabaseSetupViewModel_Database_connection {
            get {
                return ResourceManager.GetString("DatabaseSetupViewModel_DatabaseSetupViewModel_Database_connection", resourceCulture);
            }
        }
        
        public static string DataChannelEditor_SelectAddableResource_Caption {
            get {
                return ResourceManager.GetString("DataChannelEditor_SelectAddableResource_Caption", resourceCulture);
            }
        }
        
        public static string DataChannelEditor_SelectAddableResource_TableCaption {
            get {
                return ResourceManager.GetString("DataChannelEditor_SelectAddableResource_TableCaption", resourceCulture);
            }
        }
        
        public static string DataChannelsTableView_TableViewBanner_Information_Content {
            get {
                return ResourceManager.GetString("DataChannelsTableView_TableViewBanner_Information_Content", resourceCulture);
            }
        }
        
        public static string DataChannelsTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("DataChannelsTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string DataChannelsTableViewModel_Filters_DataChannel_Format {
            get {
                return ResourceManager.GetString("DataChannelsTableViewModel_Filters_DataChannel_Format", resourceCulture);
            }
        }
        
        public static string DataChannelsTableViewModel_Filters_DataChannelGroup_Format {
            get {
                return ResourceManager.GetString("DataChannelsTableViewModel_Filters_DataChannelGroup_Format", resourceCulture);
            }
        }
        
        public static string DataOverlayDialogViewModel_Caption {
            get {
                return ResourceManager.GetString("DataOverlayDialogViewModel_Caption", resourceCulture);
            }
        }
        
        public static string DataSourceEventDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("DataSourceEventDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }
        
        public static string DataSourceProfileView_Details {
            get {
                return ResourceManager.GetString("DataSourceProfileView_Details", resourceCulture);
            }
        }
        
        public static string DataSourcesTableView_TableViewBanner_Information_Content {
            get {
                return ResourceManager.GetString("DataSourcesTableView_TableViewBanner_Information_Content", resourceCulture);
            }
        }
        
        public static string DataSourcesTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("DataSourcesTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string DataSourcesTableViewModel_Actions_DisableChannel_Text {
            get {
                return ResourceManager.GetString("DataSourcesTableViewModel_Actions_DisableChannel_Text", resourceCulture);
            }
        }
        
        public static string DataSourcesTableViewModel_Actions_EnableChannel_Text {
            get {
                return ResourceManager.GetString("DataSourcesTableViewModel_Actions_EnableChannel_Text", resourceCulture);
            }
        }
        
        public static string DataSourcesTableViewModel_Filters_Database_Format {
            get {
                return ResourceManager.GetString("DataSourcesTableViewModel_Filters_Database_Format", resourceCulture);
            }
        }
        
        public static string DataSourcesTableViewModel_Filters_DataSource_Format {
            get {
                return ResourceManager.GetString("DataSourcesTableViewModel_Filters_DataSource_Format", resourceCulture);
            }
        }
        
        public static string DataSourcesTableViewModel_Filters_DataSourceProfile_Format {
            get {
                return ResourceManager.GetString("DataSourcesTableViewModel_Filters_DataSourceProfile_Format", resourceCulture);
            }
        }
        
        public static string DataSourcesTableViewModel_Filters_IsDisabled_Format {
            get {
                return ResourceManager.GetString("DataSourcesTableViewModel_Filters_IsDisabled_Format", resourceCulture);
            }
        }
        
        public static string DataSourcesTableViewModel_Filters_IsEnabled_Format {
            get {
                return ResourceManager.GetString("DataSourcesTableViewModel_Filters_IsEnabled_Format", resourceCulture);
            }
        }
        
        public static string DataSourceView_Details {
            get {
                return ResourceManager.GetString("DataSourceView_Details", resourceCulture);
            }
        }
        
        public static string Date_Caption {
            get {
                return ResourceManager.GetString("Date_Caption", resourceCulture);
            }
        }
        
        public static string DateInterval_Days {
            get {
                return ResourceManager.GetString("DateInterval_Days", resourceCulture);
            }
        }
        
        public static string DateInterval_Hours {
            get {
                return ResourceManager.GetString("DateInterval_Hours", resourceCulture);
            }
        }
        
        public static string DateInterval_Minutes {
            get {
                return ResourceManager.GetString("DateInterval_Minutes", resourceCulture);
            }
        }
        
        public static string DefaultDetailPageViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("DefaultDetailPageViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string DefinitionsPageViewModel_Configuration_cannot_be_fetched_for_new_object {
            get {
                return ResourceManager.GetString("DefinitionsPageViewModel_Configuration_cannot_be_fetched_for_new_object", resourceCulture);
            }
        }
        
        public static string DefinitionsPageViewModel_Configuration_is_not_saved {
            get {
                return ResourceManager.GetString("DefinitionsPageViewModel_Configuration_is_not_saved", resourceCulture);
            }
        }
        
        public static string DefinitionsPageViewModel_Fetching_configuration {
            get {
                return ResourceManager.GetString("DefinitionsPageViewModel_Fetching_configuration", resourceCulture);
            }
        }
        
        public static string DeleteRequest {
            get {
                return ResourceManager.GetString("DeleteRequest", resourceCulture);
            }
        }
        
        public static string DependencyItemStatus_Affected {
            get {
                return ResourceManager.GetString("DependencyItemStatus_Affected", resourceCulture);
            }
        }
        
        public static string DependencyItemStatus_Blocked {
            get {
                return ResourceManager.GetString("DependencyItemStatus_Blocked", resourceCulture);
            }
        }
        
        public static string DependencyItemStatus_Blocker {
            get {
                return ResourceManager.GetString("DependencyItemStatus_Blocker", resourceCulture);
            }
        }
        
        public static string DependencyItemStatus_Deletable {
            get {
                return ResourceManager.GetString("DependencyItemStatus_Deletable", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_Channels_Caption {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_Channels_Caption", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_Channels_Text {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_Channels_Text", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_ChannelSettings_Caption {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_ChannelSettings_Caption", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_ChannelSettings_Text {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_ChannelSettings_Text", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_DeviceParameters_Caption {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_DeviceParameters_Caption", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_DeviceParameters_Text {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_DeviceParameters_Text", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_DiscoveredDevices_Caption {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_DiscoveredDevices_Caption", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_DiscoveredDevices_Text {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_DiscoveredDevices_Text", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_NavBarGroup_Text {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_NavBarGroup_Text", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryView_OkButtonText {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryView_OkButtonText", resourceCulture);
            }
        }
        
        public static string DeviceAutoDiscoveryViewModel_Caption {
            get {
                return ResourceManager.GetString("DeviceAutoDiscoveryViewModel_Caption", resourceCulture);
            }
        }
    }
}
