namespace Garvanex.Shell.Properties {
    public partial class Resources {
        
        public static string MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Header {
            get {
                return ResourceManager.GetString("MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Header", resourceCulture);
            }
        }
        
        public static string MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Text {
            get {
                return ResourceManager.GetString("MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Text", resourceCulture);
            }
        }
        
        public static string MotionDetectorUpdateMode_Disabled {
            get {
                return ResourceManager.GetString("MotionDetectorUpdateMode_Disabled", resourceCulture);
            }
        }
        
        public static string MotionDetectorUpdateMode_Hardware {
            get {
                return ResourceManager.GetString("MotionDetectorUpdateMode_Hardware", resourceCulture);
            }
        }
        
        public static string MotionDetectorUpdateMode_HardwareOrSoftwareHighAccuracy {
            get {
                return ResourceManager.GetString("MotionDetectorUpdateMode_HardwareOrSoftwareHighAccuracy", resourceCulture);
            }
        }
        
        public static string MotionDetectorUpdateMode_HardwareOrSoftwareHighPerformance {
            get {
                return ResourceManager.GetString("MotionDetectorUpdateMode_HardwareOrSoftwareHighPerformance", resourceCulture);
            }
        }
        
        public static string MotionDetectorUpdateMode_None {
            get {
                return ResourceManager.GetString("MotionDetectorUpdateMode_None", resourceCulture);
            }
        }
        
        public static string MotionDetectorUpdateMode_SoftwareHighAccuracy {
            get {
                return ResourceManager.GetString("MotionDetectorUpdateMode_SoftwareHighAccuracy", resourceCulture);
            }
        }
        
        public static string MotionDetectorUpdateMode_SoftwareHighPerformance {
            get {
                return ResourceManager.GetString("MotionDetectorUpdateMode_SoftwareHighPerformance", resourceCulture);
            }
        }
        
        public static string MotionExclusionGridDialogViewModel_Caption {
            get {
                return ResourceManager.GetString("MotionExclusionGridDialogViewModel_Caption", resourceCulture);
            }
        }
        
        public static string MqttClientsTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("MqttClientsTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string MqttClientsTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("MqttClientsTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_AddDevices_Caption {
            get {
                return ResourceManager.GetString("MultipleDeviceView_AddDevices_Caption", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_CancelButtonText {
            get {
                return ResourceManager.GetString("MultipleDeviceView_CancelButtonText", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_Channel_Caption {
            get {
                return ResourceManager.GetString("MultipleDeviceView_Channel_Caption", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_Channel_Text {
            get {
                return ResourceManager.GetString("MultipleDeviceView_Channel_Text", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_ChannelSettings_Caption {
            get {
                return ResourceManager.GetString("MultipleDeviceView_ChannelSettings_Caption", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_ChannelSettings_Text {
            get {
                return ResourceManager.GetString("MultipleDeviceView_ChannelSettings_Text", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_Device_Caption {
            get {
                return ResourceManager.GetString("MultipleDeviceView_Device_Caption", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_Device_Text {
            get {
                return ResourceManager.GetString("MultipleDeviceView_Device_Text", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_DeviceParameters_Caption {
            get {
                return ResourceManager.GetString("MultipleDeviceView_DeviceParameters_Caption", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_DeviceParameters_Text {
            get {
                return ResourceManager.GetString("MultipleDeviceView_DeviceParameters_Text", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_Ips_Caption {
            get {
                return ResourceManager.GetString("MultipleDeviceView_Ips_Caption", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_Ips_Text {
            get {
                return ResourceManager.GetString("MultipleDeviceView_Ips_Text", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_NavBarGroupViewModel_Text {
            get {
                return ResourceManager.GetString("MultipleDeviceView_NavBarGroupViewModel_Text", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_OkButtonText {
            get {
                return ResourceManager.GetString("MultipleDeviceView_OkButtonText", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_Servers_Caption {
            get {
                return ResourceManager.GetString("MultipleDeviceView_Servers_Caption", resourceCulture);
            }
        }
        
        public static string MultipleDeviceView_Servers_Text {
            get {
                return ResourceManager.GetString("MultipleDeviceView_Servers_Text", resourceCulture);
            }
        }
        
        public static string MultipleDeviceViewModel_Caption {
            get {
                return ResourceManager.GetString("MultipleDeviceViewModel_Caption", resourceCulture);
            }
        }
        
        public static string MultipleDeviceViewModel_ModelLookup_Text_Format {
            get {
                return ResourceManager.GetString("MultipleDeviceViewModel_ModelLookup_Text_Format", resourceCulture);
            }
        }
        
        public static string MultipleDeviceViewType_AddDevices_Text {
            get {
                return ResourceManager.GetString("MultipleDeviceViewType_AddDevices_Text", resourceCulture);
            }
        }
        
        public static string NetworkDetailViewModel_LocalMaskField_Empty_Error {
            get {
                return ResourceManager.GetString("NetworkDetailViewModel_LocalMaskField_Empty_Error", resourceCulture);
            }
        }
        
        public static string NetworkDetailViewModel_LocalMaskField_Error {
            get {
                return ResourceManager.GetString("NetworkDetailViewModel_LocalMaskField_Error", resourceCulture);
            }
        }
        
        public static string NetworkDetailViewModel_PublicIPField_Empty_Error {
            get {
                return ResourceManager.GetString("NetworkDetailViewModel_PublicIPField_Empty_Error", resourceCulture);
            }
        }
        
        public static string NetworkDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("NetworkDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailView_DescriptionLabel_IsNewPassword {
            get {
                return ResourceManager.GetString("NetworkPageDetailView_DescriptionLabel_IsNewPassword", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailView_DescriptionLabel_IsSetPassword {
            get {
                return ResourceManager.GetString("NetworkPageDetailView_DescriptionLabel_IsSetPassword", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailView_DescriptionLabel_PasswordNotChanged {
            get {
                return ResourceManager.GetString("NetworkPageDetailView_DescriptionLabel_PasswordNotChanged", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailView_Passwordbox_Caption_New {
            get {
                return ResourceManager.GetString("NetworkPageDetailView_Passwordbox_Caption_New", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailView_Passwordbox_Caption_Set {
            get {
                return ResourceManager.GetString("NetworkPageDetailView_Passwordbox_Caption_Set", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailViewModel_HostField_Empty_Error {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_HostField_Empty_Error", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailViewModel_HostField_NoValid_Error {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_HostField_NoValid_Error", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailViewModel_Password2Field_Error {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Password2Field_Error", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailViewModel_Ping_Completed_Successfully_Format {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Ping_Completed_Successfully_Format", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailViewModel_Ping_Failed_Format {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Ping_Failed_Format", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailViewModel_PortField_Error {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_PortField_Error", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailViewModel_Request_Completed_Caption {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Request_Completed_Caption", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailViewModel_Request_completed_successfully {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Request_completed_successfully", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailViewModel_Request_failed {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Request_failed", resourceCulture);
            }
        }
        
        public static string NetworkPageDetailViewModel_Request_Failed_Caption {
            get {
                return ResourceManager.GetString("NetworkPageDetailViewModel_Request_Failed_Caption", resourceCulture);
            }
        }
        
        public static string NetworksTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("NetworksTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string NetworksTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("NetworksTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string NetworksTableView_LocalMaskColumn_Caption {
            get {
                return ResourceManager.GetString("NetworksTableView_LocalMaskColumn_Caption", resourceCulture);
            }
        }
        
        public static string NetworksTableView_NetworksTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("NetworksTableView_NetworksTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string NetworksTableView_PublicIpColumn_Caption {
            get {
                return ResourceManager.GetString("NetworksTableView_PublicIpColumn_Caption", resourceCulture);
            }
        }
        
        public static string NetworksTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("NetworksTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string NetworksTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("NetworksTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string NetworksTableViewModel_Actions_NavigateToServers_Text {
            get {
                return ResourceManager.GetString("NetworksTableViewModel_Actions_NavigateToServers_Text", resourceCulture);
            }
        }
        
        public static string NetworkView_Caption {
            get {
                return ResourceManager.GetString("NetworkView_Caption", resourceCulture);
            }
        }
        
        public static string NetworkView_Text {
            get {
                return ResourceManager.GetString("NetworkView_Text", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string Object_is_unavailable {
            get {
                return ResourceManager.GetString("Object_is_unavailable", resourceCulture);
            }
        }
        
        public static string OnvifNetworkSettingsDialogViewModel_Device_network_configuration {
            get {
                return ResourceManager.GetString("OnvifNetworkSettingsDialogViewModel_Device_network_configuration", resourceCulture);
            }
        }
        
        public static string OnvifServersTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("OnvifServersTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string OnvifServersTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("OnvifServersTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string OpcClientActionDetailViewModel_Operator_Value {
            get {
                return ResourceManager.GetString("OpcClientActionDetailViewModel_Operator_Value", resourceCulture);
            }
        }
        
        public static string OpcClientActionDetailViewModel_Operator_ValueDescription {
            get {
                return ResourceManager.GetString("OpcClientActionDetailViewModel_Operator_ValueDescription", resourceCulture);
            }
        }
        
        public static string OpcClientConfigView_Text {
            get {
                return ResourceManager.GetString("OpcClientConfigView_Text", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_ConnectionFailedCaption {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_ConnectionFailedCaption", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_ConnectionFailedText {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_ConnectionFailedText", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_DisabledCaption {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_DisabledCaption", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_DisabledText {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_DisabledText", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_Operator_Bit_mask {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_Operator_Bit_mask", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_Operator_Range_end {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_Operator_Range_end", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_Operator_Range_end_value {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_Operator_Range_end_value", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_Operator_Range_start {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_Operator_Range_start", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_Operator_Range_start_value {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_Operator_Range_start_value", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_Operator_Regular_expression {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_Operator_Regular_expression", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_Operator_Value {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_Operator_Value", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_Value_cannot_be_parsed_to_selected_type_Format {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_Value_cannot_be_parsed_to_selected_type_Format", resourceCulture);
            }
        }
        
        public static string OpcClientEventDetailViewModel_Value_MustBeGreaterThanOther_Format {
            get {
                return ResourceManager.GetString("OpcClientEventDetailViewModel_Value_MustBeGreaterThanOther_Format", resourceCulture);
            }
        }
        
        public static string OpcClientsTableViewModel_OpcClient_Unknown {
            get {
                return ResourceManager.GetString("OpcClientsTableViewModel_OpcClient_Unknown", resourceCulture);
            }
        }
        
        public static string OpcClientTableView_Monitoring_LastErrorColumn_Caption {
            get {
                return ResourceManager.GetString("OpcClientTableView_Monitoring_LastErrorColumn_Caption", resourceCulture);
            }
        }
        
        public static string OpcClientTableView_Monitoring_LastEventErrorColumn_Caption {
            get {
                return ResourceManager.GetString("OpcClientTableView_Monitoring_LastEventErrorColumn_Caption", resourceCulture);
            }
        }
        
        public static string OpcClientVariableSelectorViewModel_OpcClientVariableSelectorViewModel_OPC_nodes {
            get {
                return ResourceManager.GetString("OpcClientVariableSelectorViewModel_OpcClientVariableSelectorViewModel_OPC_nodes", resourceCulture);
            }
        }
        
        public static string OpcTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("OpcTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        public static string OpcTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("OpcTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        public static string OpcTableViewModel_ExecuteTestOpcClientCommand_OPC_client_test {
            get {
                return ResourceManager.GetString("OpcTableViewModel_ExecuteTestOpcClientCommand_OPC_client_test", resourceCulture);
            }
        }
        
        public static string OpcTableViewModel_ExecuteTestOpcClientCommand_OPC_client_test_passed {
            get {
                return ResourceManager.GetString("OpcTableViewModel_ExecuteTestOpcClientCommand_OPC_client_test_passed", resourceCulture);
            }
        }
        
        public static string OpcTableViewModel_ExecuteTestOpcClientCommand_OPC_client_test_returned_format {
            get {
                return ResourceManager.GetString("OpcTableViewModel_ExecuteTestOpcClientCommand_OPC_client_test_returned_format", resourceCulture);
            }
        }
        
        public static string OptionsEditor_Options {
            get {
                return ResourceManager.GetString("OptionsEditor_Options", resourceCulture);
            }
        }
        
        public static string OrganizationDetailPageViewModel_Text {
            get {
                return ResourceManager.GetString("OrganizationDetailPageViewModel_Text", resourceCulture);
            }
        }
        
        public static string OrganizationDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("OrganizationDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string OrganizationEditorView_Apply_IsNew {
            get {
                return ResourceManager.GetString("OrganizationEditorView_Apply_IsNew", resourceCulture);
            }
        }
        
        public static string OrganizationEditorView_Apply_IsNotNew {
            get {
                return ResourceManager.GetString("OrganizationEditorView_Apply_IsNotNew", resourceCulture);
            }
        }
        
        public static string OrganizationEditorView_Cancel_IsNew {
            get {
                return ResourceManager.GetString("OrganizationEditorView_Cancel_IsNew", resourceCulture);
            }
        }
        
        public static string OrganizationEditorView_Cancel_IsNotNew {
            get {
                return ResourceManager.GetString("OrganizationEditorView_Cancel_IsNotNew", resourceCulture);
            }
        }
        
        public static string OrganizationEditorViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("OrganizationEditorViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string OrganizationsTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("OrganizationsTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        public static string OrganizationsTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("OrganizationsTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string OrganizationsTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("OrganizationsTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string OrganizationTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("OrganizationTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        public static string OrganizationTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("OrganizationTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        public static string OrganizationView_Caption {
            get {
                return ResourceManager.GetString("OrganizationView_Caption", resourceCulture);
            }
        }
        
        public static string OrganizationView_Text {
            get {
                return ResourceManager.GetString("OrganizationView_Text", resourceCulture);
            }
        }
        
        public static string OrganizationWizardView_CancelButtonText {
            get {
                return ResourceManager.GetString("OrganizationWizardView_CancelButtonText", resourceCulture);
            }
        }
        
        public static string OrganizationWizardView_OkButtonText {
            get {
                return ResourceManager.GetString("OrganizationWizardView_OkButtonText", resourceCulture);
            }
        }
        
        public static string OrganizationWizardViewModel_Caption {
            get {
                return ResourceManager.GetString("OrganizationWizardViewModel_Caption", resourceCulture);
            }
        }
        
        public static string OutputsModeColumn_Caption {
            get {
                return ResourceManager.GetString("OutputsModeColumn_Caption", resourceCulture);
            }
        }
        
        public static string OutputsPulseTimeColumn_Caption {
            get {
                return ResourceManager.GetString("OutputsPulseTimeColumn_Caption", resourceCulture);
            }
        }
        
        public static string Passwordbox_Caption_New {
            get {
                return ResourceManager.GetString("Passwordbox_Caption_New", resourceCulture);
            }
        }
        
        public static string Passwordbox_Caption_Set {
            get {
                return ResourceManager.GetString("Passwordbox_Caption_Set", resourceCulture);
            }
        }
        
        public static string Passwordbox_Description_PasswordNotChanged {
            get {
                return ResourceManager.GetString("Passwordbox_Description_PasswordNotChanged", resourceCulture);
            }
        }
        
        public static string Passwordbox_Description_PasswordNotSet {
            get {
                return ResourceManager.GetString("Passwordbox_Description_PasswordNotSet", resourceCulture);
            }
        }
        
        public static string PasswordTitle_DisplayName {
            get {
                return ResourceManager.GetString("PasswordTitle_DisplayName", resourceCulture);
            }
        }
        
        public static string PauseTimerViewModel_Caption {
            get {
                return ResourceManager.GetString("PauseTimerViewModel_Caption", resourceCulture);
            }
        }
        
        public static string PerformanceData_AvailablePhysicalMemoryColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_AvailablePhysicalMemoryColumn_Caption", resourceCulture);
            }
        }
        
        public static string PerformanceData_CPULoadColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_CPULoadColumn_Caption", resourceCulture);
            }
        }
        
        public static string PerformanceData_MemoryLoadColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_MemoryLoadColumn_Caption", resourceCulture);
            }
        }
        
        public static string PerformanceData_NetworkLoadColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_NetworkLoadColumn_Caption", resourceCulture);
            }
        }
        
        public static string PerformanceData_NetworkTransferRateColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_NetworkTransferRateColumn_Caption", resourceCulture);
            }
        }
        
        public static string PerformanceData_ProcessCPULoadColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_ProcessCPULoadColumn_Caption", resourceCulture);
            }
        }
        
        public static string PerformanceData_ProcessMemoryPrivateWorkingSetColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_ProcessMemoryPrivateWorkingSetColumn_Caption", resourceCulture);
            }
        }
        
        public static string PerformanceData_ProcessMemoryWorkingSetColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_ProcessMemoryWorkingSetColumn_Caption", resourceCulture);
            }
        }
        
        public static string PerformanceData_ProcessUptimeColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_ProcessUptimeColumn_Caption", resourceCulture);
            }
        }
        
        public static string PerformanceData_SystemDriveFreeSpaceColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_SystemDriveFreeSpaceColumn_Caption", resourceCulture);
            }
        }
        
        public static string PerformanceData_TotalPhysicalMemoryColumn_Caption {
            get {
                return ResourceManager.GetString("PerformanceData_TotalPhysicalMemoryColumn_Caption", resourceCulture);
            }
        }
        
        public static string PeriodicRestartUnitKind_Days {
            get {
                return ResourceManager.GetString("PeriodicRestartUnitKind_Days", resourceCulture);
            }
        }
        
        public static string PeriodicRestartUnits_Hours {
            get {
                return ResourceManager.GetString("PeriodicRestartUnits_Hours", resourceCulture);
            }
        }
        
        public static string PeriodicRestartUnits_Weeks {
            get {
                return ResourceManager.GetString("PeriodicRestartUnits_Weeks", resourceCulture);
            }
        }
        
        public static string PopupObjectActionDetailViewModel_Client {
            get {
                return ResourceManager.GetString("PopupObjectActionDetailViewModel_Client", resourceCulture);
            }
        }
        
        public static string PopupObjectActionDetailViewModel_ScreenIndexNotInList {
            get {
                return ResourceManager.GetString("PopupObjectActionDetailViewModel_ScreenIndexNotInList", resourceCulture);
            }
        }
        
        public static string PopupObjectActionDetailViewModel_SendToField_Error {
            get {
                return ResourceManager.GetString("PopupObjectActionDetailViewModel_SendToField_Error", resourceCulture);
            }
        }
        
        public static string PopupObjectActionDetailViewModell_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("PopupObjectActionDetailViewModell_GenerateTitle_Format", resourceCulture);
            }
        }
        
        public static string PortTitle_DisplayName {
            get {
                return ResourceManager.GetString("PortTitle_DisplayName", resourceCulture);
            }
        }
        
        public static string Preview {
            get {
                return ResourceManager.GetString("Preview", resourceCulture);
            }
        }
        
        public static string PriorityColumn_Caption {
            get {
                return ResourceManager.GetString("PriorityColumn_Caption", resourceCulture);
            }
        }
        
        public static string ProtectedIntervalDetailViewModel_Protect {
            get {
                return ResourceManager.GetString("ProtectedIntervalDetailViewModel_Protect", resourceCulture);
            }
        }
        
        public static string ProtectedIntervalDetailViewModel_Unprotect {
            get {
                return ResourceManager.GetString("ProtectedIntervalDetailViewModel_Unprotect", resourceCulture);
            }
        }
        
        public static string PtzDialogView_Caption {
            get {
                return ResourceManager.GetString("PtzDialogView_Caption", resourceCulture);
            }
        }
        
        public static string QuickAccessIdColumn_Caption {
            get {
                return ResourceManager.GetString("QuickAccessIdColumn_Caption", resourceCulture);
            }
        }
        
        public static string ReconnectingViewModel_Caption {
            get {
                return ResourceManager.GetString("ReconnectingViewModel_Caption", resourceCulture);
            }
        }
        
        public static string RecordingConfigurationDetailViewModel_AmountQuotaField_Error {
            get {
                return ResourceManager.GetString("RecordingConfigurationDetailViewModel_AmountQuotaField_Error", resourceCulture);
            }
        }
        
        public static string RecordingConfigurationDetailViewModel_DurationQuotaField_Error {
            get {
                return ResourceManager.GetString("RecordingConfigurationDetailViewModel_DurationQuotaField_Error", resourceCulture);
            }
        }
        
        public static string RecordingConfigurationDetailViewModel_PrerecordingIntervalField_Error {
            get {
                return ResourceManager.GetString("RecordingConfigurationDetailViewModel_PrerecordingIntervalField_Error", resourceCulture);
            }
        }
        
        public static string RecordingConfigurationDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("RecordingConfigurationDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string RecordingConfigView_Caption {
            get {
                return ResourceManager.GetString("RecordingConfigView_Caption", resourceCulture);
            }
        }
        
        public static string RecordingConfigView_Text {
            get {
                return ResourceManager.GetString("RecordingConfigView_Text", resourceCulture);
            }
        }
        
        public static string RecordingProfileDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("RecordingProfileDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string RecordingProfileView_Caption {
            get {
                return ResourceManager.GetString("RecordingProfileView_Caption", resourceCulture);
            }
        }
        
        public static string RecordingProfileView_Text {
            get {
                return ResourceManager.GetString("RecordingProfileView_Text", resourceCulture);
            }
        }
        
        public static string RecordingScheduleDaysGridViewModel_ScheduleDay_item_DefaultCaption {
            get {
                return ResourceManager.GetString("RecordingScheduleDaysGridViewModel_ScheduleDay_item_DefaultCaption", resourceCulture);
            }
        }
        
        public static string RecordingScheduleDetailView_DayColumn_Caption {
            get {
                return ResourceManager.GetString("RecordingScheduleDetailView_DayColumn_Caption", resourceCulture);
            }
        }
        
        public static string RecordingScheduleDetailView_ProfileIdColumn_Caption {
            get {
                return ResourceManager.GetString("RecordingScheduleDetailView_ProfileIdColumn_Caption", resourceCulture);
            }
        }
        
        public static string RecordingScheduleDetailView_TimeColumn_Caption {
            get {
                return ResourceManager.GetString("RecordingScheduleDetailView_TimeColumn_Caption", resourceCulture);
            }
        }
        
        public static string RecordingScheduleDetailViewModel_Schedule_item_Caption {
            get {
                return ResourceManager.GetString("RecordingScheduleDetailViewModel_Schedule_item_Caption", resourceCulture);
            }
        }
        
        public static string RecordingScheduleDetailViewModel_Schedule_item_DefaultCaption {
            get {
                return ResourceManager.GetString("RecordingScheduleDetailViewModel_Schedule_item_DefaultCaption", resourceCulture);
            }
        }
        
        public static string RecordingScheduleDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("RecordingScheduleDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        public static string RecordingScheduleItemViewModel_Caption {
            get {
                return ResourceManager.GetString("RecordingScheduleItemViewModel_Caption", resourceCulture);
            }
        }
        
        public static string RecordingScheduleItemViewModel_RecordingProfileField_Error {
            get {
                return ResourceManager.GetString("RecordingScheduleItemViewModel_RecordingProfileField_Error", resourceCulture);
            }
        }
    }
}
