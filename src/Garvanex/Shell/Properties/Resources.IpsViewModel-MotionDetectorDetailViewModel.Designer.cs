namespace Garvanex.Shell.Properties {
    public partial class Resources {
        
        public static string IpsViewModel_IpsViewModel_FromField_Error {
            get {
                return ResourceManager.GetString("IpsViewModel_IpsViewModel_FromField_Error", resourceCulture);
            }
        }
        
        public static string IpsViewModel_IpsViewModel_PortField_Error {
            get {
                return ResourceManager.GetString("IpsViewModel_IpsViewModel_PortField_Error", resourceCulture);
            }
        }
        
        public static string IpsViewModel_RefreshIpSection_ToDescription_Format {
            get {
                return ResourceManager.GetString("IpsViewModel_RefreshIpSection_ToDescription_Format", resourceCulture);
            }
        }
        
        public static string ItemSourceViewModel_SelectedCount_Text_Format {
            get {
                return ResourceManager.GetString("ItemSourceViewModel_SelectedCount_Text_Format", resourceCulture);
            }
        }
        
        public static string LayoutDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("LayoutDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string LayoutsTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("LayoutsTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string LayoutsTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("LayoutsTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string LayoutsTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("LayoutsTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string LayoutsTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("LayoutsTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string LayoutsTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("LayoutsTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string LayoutsTableViewModel_Filters_Layout_Format {
            get {
                return ResourceManager.GetString("LayoutsTableViewModel_Filters_Layout_Format", resourceCulture);
            }
        }
        
        public static string LayoutsTableViewModel_Filters_LayoutGroup_Format {
            get {
                return ResourceManager.GetString("LayoutsTableViewModel_Filters_LayoutGroup_Format", resourceCulture);
            }
        }
        
        public static string LayoutTemplateDetailViewModel_SelectionText_Format {
            get {
                return ResourceManager.GetString("LayoutTemplateDetailViewModel_SelectionText_Format", resourceCulture);
            }
        }
        
        public static string LayoutTemplateDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("LayoutTemplateDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string LayoutTemplatesTableItem_Matrix_DefaultFormat {
            get {
                return ResourceManager.GetString("LayoutTemplatesTableItem_Matrix_DefaultFormat", resourceCulture);
            }
        }
        
        public static string LayoutTemplatesTableItem_Matrix_Format {
            get {
                return ResourceManager.GetString("LayoutTemplatesTableItem_Matrix_Format", resourceCulture);
            }
        }
        
        public static string LayoutTemplatesTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("LayoutTemplatesTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string LayoutTemplatesTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("LayoutTemplatesTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string LayoutTemplatesTableView_MatrixColumn_Caption {
            get {
                return ResourceManager.GetString("LayoutTemplatesTableView_MatrixColumn_Caption", resourceCulture);
            }
        }
        
        public static string LayoutTemplatesTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("LayoutTemplatesTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string LayoutTemplatesTableView_ViewPortCountColumn_Caption {
            get {
                return ResourceManager.GetString("LayoutTemplatesTableView_ViewPortCountColumn_Caption", resourceCulture);
            }
        }
        
        public static string LayoutTemplateView_Caption {
            get {
                return ResourceManager.GetString("LayoutTemplateView_Caption", resourceCulture);
            }
        }
        
        public static string LayoutTemplateView_Text {
            get {
                return ResourceManager.GetString("LayoutTemplateView_Text", resourceCulture);
            }
        }
        
        public static string LayoutView_Caption {
            get {
                return ResourceManager.GetString("LayoutView_Caption", resourceCulture);
            }
        }
        
        public static string LayoutView_Text {
            get {
                return ResourceManager.GetString("LayoutView_Text", resourceCulture);
            }
        }
        
        public static string LdapGroupDetailViewModel_ExecuteSelectLdapGroupCommand_TableCation {
            get {
                return ResourceManager.GetString("LdapGroupDetailViewModel_ExecuteSelectLdapGroupCommand_TableCation", resourceCulture);
            }
        }
        
        public static string LicenseTypes_Unknown {
            get {
                return ResourceManager.GetString("LicenseTypes_Unknown", resourceCulture);
            }
        }
        
        public static string LimitedDeviceDatabase_Caption {
            get {
                return ResourceManager.GetString("LimitedDeviceDatabase_Caption", resourceCulture);
            }
        }
        
        public static string LimitiationViewModel_ContentText {
            get {
                return ResourceManager.GetString("LimitiationViewModel_ContentText", resourceCulture);
            }
        }
        
        public static string ListView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("ListView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string ListView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("ListView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string LocalServerSettingsPageViewModel_CloudStatus_Not_Registered {
            get {
                return ResourceManager.GetString("LocalServerSettingsPageViewModel_CloudStatus_Not_Registered", resourceCulture);
            }
        }
        
        public static string LocalServerSettingsPageViewModel_CloudStatus_Registered {
            get {
                return ResourceManager.GetString("LocalServerSettingsPageViewModel_CloudStatus_Registered", resourceCulture);
            }
        }
        
        public static string LocalServerSettingsPageViewModel_Reading_token {
            get {
                return ResourceManager.GetString("LocalServerSettingsPageViewModel_Reading_token", resourceCulture);
            }
        }
        
        public static string LocalServerSettingsPageViewModel_Registering_server {
            get {
                return ResourceManager.GetString("LocalServerSettingsPageViewModel_Registering_server", resourceCulture);
            }
        }
        
        public static string LocalServerSettingsPageViewModel_Server_registered {
            get {
                return ResourceManager.GetString("LocalServerSettingsPageViewModel_Server_registered", resourceCulture);
            }
        }
        
        public static string LocalServerSettingsPageViewModel_Server_registered_text {
            get {
                return ResourceManager.GetString("LocalServerSettingsPageViewModel_Server_registered_text", resourceCulture);
            }
        }
        
        public static string LocalServerSettingsPageViewModel_Server_unregistered {
            get {
                return ResourceManager.GetString("LocalServerSettingsPageViewModel_Server_unregistered", resourceCulture);
            }
        }
        
        public static string LocalServerSettingsPageViewModel_Server_unregistered_text {
            get {
                return ResourceManager.GetString("LocalServerSettingsPageViewModel_Server_unregistered_text", resourceCulture);
            }
        }
        
        public static string LocalServerSettingsPageViewModel_Signing_in {
            get {
                return ResourceManager.GetString("LocalServerSettingsPageViewModel_Signing_in", resourceCulture);
            }
        }
        
        public static string LocalServerSettingsPageViewModel_Unregistered_server_question {
            get {
                return ResourceManager.GetString("LocalServerSettingsPageViewModel_Unregistered_server_question", resourceCulture);
            }
        }
        
        public static string LocalServerSettingsPageViewModel_Unregistered_server_text {
            get {
                return ResourceManager.GetString("LocalServerSettingsPageViewModel_Unregistered_server_text", resourceCulture);
            }
        }
        
        public static string LocalServerSettingsPageViewModel_Unregistering_server {
            get {
                return ResourceManager.GetString("LocalServerSettingsPageViewModel_Unregistering_server", resourceCulture);
            }
        }
        
        public static string LocalServerSettingsPageViewModel_Updating_configuration {
            get {
                return ResourceManager.GetString("LocalServerSettingsPageViewModel_Updating_configuration", resourceCulture);
            }
        }
        
        public static string LoginViewModel_Caption {
            get {
                return ResourceManager.GetString("LoginViewModel_Caption", resourceCulture);
            }
        }
        
        public static string LoginViewModel_HostField_Error {
            get {
                return ResourceManager.GetString("LoginViewModel_HostField_Error", resourceCulture);
            }
        }
        
        public static string LoginViewModel_UserNameField_Error {
            get {
                return ResourceManager.GetString("LoginViewModel_UserNameField_Error", resourceCulture);
            }
        }
        
        public static string Lookups_ConnectionTypes_HTTPConnection {
            get {
                return ResourceManager.GetString("Lookups_ConnectionTypes_HTTPConnection", resourceCulture);
            }
        }
        
        public static string Lookups_ConnectionTypes_HTTPStreamConnection {
            get {
                return ResourceManager.GetString("Lookups_ConnectionTypes_HTTPStreamConnection", resourceCulture);
            }
        }
        
        public static string Lookups_ConnectionTypes_VMSConnection {
            get {
                return ResourceManager.GetString("Lookups_ConnectionTypes_VMSConnection", resourceCulture);
            }
        }
        
        public static string Lookups_EventActionRulePauseMode_CreateSeparateAction_Description {
            get {
                return ResourceManager.GetString("Lookups_EventActionRulePauseMode_CreateSeparateAction_Description", resourceCulture);
            }
        }
        
        public static string Lookups_EventActionRulePauseMode_CreateSeparateAction_Text {
            get {
                return ResourceManager.GetString("Lookups_EventActionRulePauseMode_CreateSeparateAction_Text", resourceCulture);
            }
        }
        
        public static string Lookups_EventActionRulePauseMode_ExtendPostponedActionPauseTime_Description {
            get {
                return ResourceManager.GetString("Lookups_EventActionRulePauseMode_ExtendPostponedActionPauseTime_Description", resourceCulture);
            }
        }
        
        public static string Lookups_EventActionRulePauseMode_ExtendPostponedActionPauseTime_Text {
            get {
                return ResourceManager.GetString("Lookups_EventActionRulePauseMode_ExtendPostponedActionPauseTime_Text", resourceCulture);
            }
        }
        
        public static string Lookups_MailServerSecurityModes_None {
            get {
                return ResourceManager.GetString("Lookups_MailServerSecurityModes_None", resourceCulture);
            }
        }
        
        public static string Lookups_MotionDetectionModes_Disabled {
            get {
                return ResourceManager.GetString("Lookups_MotionDetectionModes_Disabled", resourceCulture);
            }
        }
        
        public static string Lookups_MotionDetectionModes_Hardware {
            get {
                return ResourceManager.GetString("Lookups_MotionDetectionModes_Hardware", resourceCulture);
            }
        }
        
        public static string Lookups_MotionDetectionModes_SoftwareHA {
            get {
                return ResourceManager.GetString("Lookups_MotionDetectionModes_SoftwareHA", resourceCulture);
            }
        }
        
        public static string Lookups_MotionDetectionModes_SoftwareHP {
            get {
                return ResourceManager.GetString("Lookups_MotionDetectionModes_SoftwareHP", resourceCulture);
            }
        }
        
        public static string Lookups_RunProgramWindowMode_Hidden {
            get {
                return ResourceManager.GetString("Lookups_RunProgramWindowMode_Hidden", resourceCulture);
            }
        }
        
        public static string Lookups_RunProgramWindowMode_Minimized {
            get {
                return ResourceManager.GetString("Lookups_RunProgramWindowMode_Minimized", resourceCulture);
            }
        }
        
        public static string Lookups_RunProgramWindowMode_Normal {
            get {
                return ResourceManager.GetString("Lookups_RunProgramWindowMode_Normal", resourceCulture);
            }
        }
        
        public static string Lookups_ServerSyncMode_Full {
            get {
                return ResourceManager.GetString("Lookups_ServerSyncMode_Full", resourceCulture);
            }
        }
        
        public static string Lookups_ServerSyncMode_Selective {
            get {
                return ResourceManager.GetString("Lookups_ServerSyncMode_Selective", resourceCulture);
            }
        }
        
        public static string MailServerDetailView_DescriptionLabel_IsSetPassword {
            get {
                return ResourceManager.GetString("MailServerDetailView_DescriptionLabel_IsSetPassword", resourceCulture);
            }
        }
        
        public static string MailServerDetailViewModel_AggregationCountField_Error {
            get {
                return ResourceManager.GetString("MailServerDetailViewModel_AggregationCountField_Error", resourceCulture);
            }
        }
        
        public static string MailServerDetailViewModel_AggregationTimeField_Error {
            get {
                return ResourceManager.GetString("MailServerDetailViewModel_AggregationTimeField_Error", resourceCulture);
            }
        }
        
        public static string MailServerDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("MailServerDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }
        
        public static string MailServerDetailViewModel_HostField_Error {
            get {
                return ResourceManager.GetString("MailServerDetailViewModel_HostField_Error", resourceCulture);
            }
        }
        
        public static string MailServerDetailViewModel_Password2Field_Error {
            get {
                return ResourceManager.GetString("MailServerDetailViewModel_Password2Field_Error", resourceCulture);
            }
        }
        
        public static string MailServerDetailViewModel_PortField_Error {
            get {
                return ResourceManager.GetString("MailServerDetailViewModel_PortField_Error", resourceCulture);
            }
        }
        
        public static string MailServerDetailViewModel_SenderField_Error {
            get {
                return ResourceManager.GetString("MailServerDetailViewModel_SenderField_Error", resourceCulture);
            }
        }
        
        public static string MailServerDetailViewModel_SenderField_Invalid_Error {
            get {
                return ResourceManager.GetString("MailServerDetailViewModel_SenderField_Invalid_Error", resourceCulture);
            }
        }
        
        public static string MailServerDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("MailServerDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string MailServersTableView_HostColumn_Caption {
            get {
                return ResourceManager.GetString("MailServersTableView_HostColumn_Caption", resourceCulture);
            }
        }
        
        public static string MailServersTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("MailServersTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string MailServersTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("MailServersTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string MailServersTableView_PortColumn_Caption {
            get {
                return ResourceManager.GetString("MailServersTableView_PortColumn_Caption", resourceCulture);
            }
        }
        
        public static string MailServersTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("MailServersTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string MailServersTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("MailServersTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string MailServersTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("MailServersTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string MailServerView_Caption {
            get {
                return ResourceManager.GetString("MailServerView_Caption", resourceCulture);
            }
        }
        
        public static string MailServerView_Text {
            get {
                return ResourceManager.GetString("MailServerView_Text", resourceCulture);
            }
        }
        
        public static string MainFormView_CheckLicenseStatus_License_expiration_warning {
            get {
                return ResourceManager.GetString("MainFormView_CheckLicenseStatus_License_expiration_warning", resourceCulture);
            }
        }
        
        public static string MainFormView_CheckLicenseStatus_License_expiration_warning_message {
            get {
                return ResourceManager.GetString("MainFormView_CheckLicenseStatus_License_expiration_warning_message", resourceCulture);
            }
        }
        
        public static string MainFormView_CheckLicenseStatus_License_maintenance_expiration_warning {
            get {
                return ResourceManager.GetString("MainFormView_CheckLicenseStatus_License_maintenance_expiration_warning", resourceCulture);
            }
        }
        
        public static string MainFormView_CheckLicenseStatus_License_maintenance_expired {
            get {
                return ResourceManager.GetString("MainFormView_CheckLicenseStatus_License_maintenance_expired", resourceCulture);
            }
        }
        
        public static string MainFormView_CheckLicenseStatus_License_subscription_expiration_warning_message {
            get {
                return ResourceManager.GetString("MainFormView_CheckLicenseStatus_License_subscription_expiration_warning_message", resourceCulture);
            }
        }
        
        public static string MainFormView_CheckLicenseStatus_License_subscription_expired_message {
            get {
                return ResourceManager.GetString("MainFormView_CheckLicenseStatus_License_subscription_expired_message", resourceCulture);
            }
        }
        
        public static string MainFormView_CheckLicenseStatus_SubscriptionExpirationMessage {
            get {
                return ResourceManager.GetString("MainFormView_CheckLicenseStatus_SubscriptionExpirationMessage", resourceCulture);
            }
        }
        
        public static string MainFormView_CheckLicenseStatus_SubscriptionExpirationMessage2 {
            get {
                return ResourceManager.GetString("MainFormView_CheckLicenseStatus_SubscriptionExpirationMessage2", resourceCulture);
            }
        }
        
        public static string MainFormView_CheckLicenseStatus_SubscriptionExpirationWarning {
            get {
                return ResourceManager.GetString("MainFormView_CheckLicenseStatus_SubscriptionExpirationWarning", resourceCulture);
            }
        }
        
        public static string MainFormView_CheckLicenseStatus_Trial_version {
            get {
                return ResourceManager.GetString("MainFormView_CheckLicenseStatus_Trial_version", resourceCulture);
            }
        }
        
        public static string MainFormView_CheckLicenseStatus_Trial_version_message {
            get {
                return ResourceManager.GetString("MainFormView_CheckLicenseStatus_Trial_version_message", resourceCulture);
            }
        }
        
        public static string MainFormViewModel_MainFormViewModel_Text {
            get {
                return ResourceManager.GetString("MainFormViewModel_MainFormViewModel_Text", resourceCulture);
            }
        }
        
        public static string MainStreamGopSize_Caption {
            get {
                return ResourceManager.GetString("MainStreamGopSize_Caption", resourceCulture);
            }
        }
        
        public static string MainView_About_Caption {
            get {
                return ResourceManager.GetString("MainView_About_Caption", resourceCulture);
            }
        }
        
        public static string MainView_AutomatedBackupConfiguratio_Caption {
            get {
                return ResourceManager.GetString("MainView_AutomatedBackupConfiguratio_Caption", resourceCulture);
            }
        }
        
        public static string MainView_ChangePassword {
            get {
                return ResourceManager.GetString("MainView_ChangePassword", resourceCulture);
            }
        }
        
        public static string MainView_Configuration_import_Caption {
            get {
                return ResourceManager.GetString("MainView_Configuration_import_Caption", resourceCulture);
            }
        }
        
        public static string MainView_Configuration_import_database_Caption {
            get {
                return ResourceManager.GetString("MainView_Configuration_import_database_Caption", resourceCulture);
            }
        }
        
        public static string MainView_EditProfile {
            get {
                return ResourceManager.GetString("MainView_EditProfile", resourceCulture);
            }
        }
        
        public static string MainView_Logoff {
            get {
                return ResourceManager.GetString("MainView_Logoff", resourceCulture);
            }
        }
        
        public static string MainView_Settings_Caption {
            get {
                return ResourceManager.GetString("MainView_Settings_Caption", resourceCulture);
            }
        }
        
        public static string MainView_Setup_Wizard_Caption {
            get {
                return ResourceManager.GetString("MainView_Setup_Wizard_Caption", resourceCulture);
            }
        }
        
        public static string MainView_SwitchServer {
            get {
                return ResourceManager.GetString("MainView_SwitchServer", resourceCulture);
            }
        }
        
        public static string MainView_SystemUpgrade_Caption {
            get {
                return ResourceManager.GetString("MainView_SystemUpgrade_Caption", resourceCulture);
            }
        }
        
        public static string MainView_UserManual_Caption {
            get {
                return ResourceManager.GetString("MainView_UserManual_Caption", resourceCulture);
            }
        }
        
        public static string MainViewModel_GetRootPath_OrganizationTitle_Format {
            get {
                return ResourceManager.GetString("MainViewModel_GetRootPath_OrganizationTitle_Format", resourceCulture);
            }
        }
        
        public static string MainViewModel_MainViewModel_Cloud_connector {
            get {
                return ResourceManager.GetString("MainViewModel_MainViewModel_Cloud_connector", resourceCulture);
            }
        }
        
        public static string MainViewModel_MainViewModel_Cyber_security_Caption {
            get {
                return ResourceManager.GetString("MainViewModel_MainViewModel_Cyber_security_Caption", resourceCulture);
            }
        }
        
        public static string MainViewModel_Subscription_expiration_warning {
            get {
                return ResourceManager.GetString("MainViewModel_Subscription_expiration_warning", resourceCulture);
            }
        }
        
        public static string MainViewModel_UpdateCategory_Text_Format {
            get {
                return ResourceManager.GetString("MainViewModel_UpdateCategory_Text_Format", resourceCulture);
            }
        }
        
        public static string MainViewModel_UpdateItem_Text_Format {
            get {
                return ResourceManager.GetString("MainViewModel_UpdateItem_Text_Format", resourceCulture);
            }
        }
        
        public static string MainViewModel_UserDisplayName_Unknown {
            get {
                return ResourceManager.GetString("MainViewModel_UserDisplayName_Unknown", resourceCulture);
            }
        }
        
        public static string MainViewNavigationInfo_ToString_Format {
            get {
                return ResourceManager.GetString("MainViewNavigationInfo_ToString_Format", resourceCulture);
            }
        }
        
        public static string ManageAccessControlDoorActionDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("ManageAccessControlDoorActionDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }
        
        public static string MapDetailViewModel_ImageFilename_Filter {
            get {
                return ResourceManager.GetString("MapDetailViewModel_ImageFilename_Filter", resourceCulture);
            }
        }
        
        public static string MapDetailViewModel_ImageFilename_Title {
            get {
                return ResourceManager.GetString("MapDetailViewModel_ImageFilename_Title", resourceCulture);
            }
        }
        
        public static string MapDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("MapDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string MapLinkEditor_SelectAddableResource_Caption {
            get {
                return ResourceManager.GetString("MapLinkEditor_SelectAddableResource_Caption", resourceCulture);
            }
        }
        
        public static string MapLinkEditor_SelectAddableResource_TableCaption {
            get {
                return ResourceManager.GetString("MapLinkEditor_SelectAddableResource_TableCaption", resourceCulture);
            }
        }
        
        public static string MappingEditorViewModel_Database_field_selector_format {
            get {
                return ResourceManager.GetString("MappingEditorViewModel_Database_field_selector_format", resourceCulture);
            }
        }
        
        public static string MappingEditorViewModel_Database_fields {
            get {
                return ResourceManager.GetString("MappingEditorViewModel_Database_fields", resourceCulture);
            }
        }
        
        public static string MapsTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("MapsTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string MapsTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("MapsTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string MapsTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("MapsTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string MapsTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("MapsTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string MapsTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("MapsTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string MapsTableViewModel_Filters_GeoMap_Format {
            get {
                return ResourceManager.GetString("MapsTableViewModel_Filters_GeoMap_Format", resourceCulture);
            }
        }
        
        public static string MapsTableViewModel_Filters_Map_Format {
            get {
                return ResourceManager.GetString("MapsTableViewModel_Filters_Map_Format", resourceCulture);
            }
        }
        
        public static string MapsTableViewModel_Filters_MapGroup_Format {
            get {
                return ResourceManager.GetString("MapsTableViewModel_Filters_MapGroup_Format", resourceCulture);
            }
        }
        
        public static string MapView_Caption {
            get {
                return ResourceManager.GetString("MapView_Caption", resourceCulture);
            }
        }
        
        public static string MapView_Text {
            get {
                return ResourceManager.GetString("MapView_Text", resourceCulture);
            }
        }
        
        public static string MessageHandlerElementTableView_New_condition {
            get {
                return ResourceManager.GetString("MessageHandlerElementTableView_New_condition", resourceCulture);
            }
        }
        
        public static string MessageHelper_DeviceNoLicenseMessage {
            get {
                return ResourceManager.GetString("MessageHelper_DeviceNoLicenseMessage", resourceCulture);
            }
        }
        
        public static string MessageHelper_LicenseCountExceededMessage {
            get {
                return ResourceManager.GetString("MessageHelper_LicenseCountExceededMessage", resourceCulture);
            }
        }
        
        public static string MessageHelper_WebPageNoLicenseMessage {
            get {
                return ResourceManager.GetString("MessageHelper_WebPageNoLicenseMessage", resourceCulture);
            }
        }
        
        public static string ModbusClientsTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("ModbusClientsTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string ModbusClientsTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("ModbusClientsTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string ModelSelectorViewBase_ChannelCountColumn_Caption {
            get {
                return ResourceManager.GetString("ModelSelectorViewBase_ChannelCountColumn_Caption", resourceCulture);
            }
        }
        
        public static string ModelSelectorViewBase_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("ModelSelectorViewBase_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string ModelSelectorViewBase_UnboundColumnType_Caption {
            get {
                return ResourceManager.GetString("ModelSelectorViewBase_UnboundColumnType_Caption", resourceCulture);
            }
        }
        
        public static string ModelSelectorViewBase_VendorColumn_Caption {
            get {
                return ResourceManager.GetString("ModelSelectorViewBase_VendorColumn_Caption", resourceCulture);
            }
        }
        
        public static string ModelSelectorViewModel_Caption {
            get {
                return ResourceManager.GetString("ModelSelectorViewModel_Caption", resourceCulture);
            }
        }
        
        public static string ModelTitle_DisplayName {
            get {
                return ResourceManager.GetString("ModelTitle_DisplayName", resourceCulture);
            }
        }
        
        public static string MonitoringWarningType_All {
            get {
                return ResourceManager.GetString("MonitoringWarningType_All", resourceCulture);
            }
        }
        
        public static string MonitoringWarningType_GopTooLong {
            get {
                return ResourceManager.GetString("MonitoringWarningType_GopTooLong", resourceCulture);
            }
        }
        
        public static string MonitoringWarningType_NotEnoughSpaceForQuota {
            get {
                return ResourceManager.GetString("MonitoringWarningType_NotEnoughSpaceForQuota", resourceCulture);
            }
        }
        
        public static string MonitoringWarningType_SubstreamNoVideo {
            get {
                return ResourceManager.GetString("MonitoringWarningType_SubstreamNoVideo", resourceCulture);
            }
        }
        
        public static string MonitorinTableViewModel_Filters_Critical_Format {
            get {
                return ResourceManager.GetString("MonitorinTableViewModel_Filters_Critical_Format", resourceCulture);
            }
        }
        
        public static string MonitorinTableViewModel_Filters_Warning_Format {
            get {
                return ResourceManager.GetString("MonitorinTableViewModel_Filters_Warning_Format", resourceCulture);
            }
        }
        
        public static string MotionDetectionModeColumn_Caption {
            get {
                return ResourceManager.GetString("MotionDetectionModeColumn_Caption", resourceCulture);
            }
        }
        
        public static string MotionDetectorDetailView_MotionDetectorModes_Disabled {
            get {
                return ResourceManager.GetString("MotionDetectorDetailView_MotionDetectorModes_Disabled", resourceCulture);
            }
        }
        
        public static string MotionDetectorDetailView_MotionDetectorModes_Hardware {
            get {
                return ResourceManager.GetString("MotionDetectorDetailView_MotionDetectorModes_Hardware", resourceCulture);
            }
        }
        
        public static string MotionDetectorDetailView_MotionDetectorModes_HardwareOrSoftwareHighAccuracy {
            get {
                return ResourceManager.GetString("MotionDetectorDetailView_MotionDetectorModes_HardwareOrSoftwareHighAccuracy", resourceCulture);
            }
        }
        
        public static string MotionDetectorDetailView_MotionDetectorModes_HardwareOrSoftwareHighPerformance {
            get {
                return ResourceManager.GetString("MotionDetectorDetailView_MotionDetectorModes_HardwareOrSoftwareHighPerformance", resourceCulture);
            }
        }
        
        public static string MotionDetectorDetailView_MotionDetectorModes_HP {
            get {
                return ResourceManager.GetString("MotionDetectorDetailView_MotionDetectorModes_HP", resourceCulture);
            }
        }
        
        public static string MotionDetectorDetailView_MotionDetectorModes_None {
            get {
                return ResourceManager.GetString("MotionDetectorDetailView_MotionDetectorModes_None", resourceCulture);
            }
        }
        
        public static string MotionDetectorDetailView_MotionDetectorModes_SoftwareHA {
            get {
                return ResourceManager.GetString("MotionDetectorDetailView_MotionDetectorModes_SoftwareHA", resourceCulture);
            }
        }
        
        public static string MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureCaption {
            get {
                return ResourceManager.GetString("MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureCaption", resourceCulture);
            }
        }
        
        public static string MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureHeader {
            get {
                return ResourceManager.GetString("MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureHeader", resourceCulture);
            }
        }
        
        public static string MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureMessage {
            get {
                return ResourceManager.GetString("MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureMessage", resourceCulture);
            }
        }
        
        public static string MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Caption {
            get {
                return ResourceManager.GetString("MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Caption", resourceCulture);
            }
        }
    }
}
