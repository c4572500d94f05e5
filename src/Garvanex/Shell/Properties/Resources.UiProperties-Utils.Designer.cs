namespace Garvanex.Shell.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Line(s) count.
        /// </summary>
        public static string UiProperties_LineCount_DisplayName {
            get {
                return ResourceManager.GetString("UiProperties_LineCount_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Linked resource.
        /// </summary>
        public static string UiProperties_LinkedResource_DisplayName {
            get {
                return ResourceManager.GetString("UiProperties_LinkedResource_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        public static string UiProperties_Location_DisplayName {
            get {
                return ResourceManager.GetString("UiProperties_Location_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locked.
        /// </summary>
        public static string UiProperties_Locked {
            get {
                return ResourceManager.GetString("UiProperties_Locked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale.
        /// </summary>
        public static string UiProperties_Scale {
            get {
                return ResourceManager.GetString("UiProperties_Scale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Size, pt.
        /// </summary>
        public static string UiProperties_Size_DisplayName {
            get {
                return ResourceManager.GetString("UiProperties_Size_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text color.
        /// </summary>
        public static string UiProperties_TextColor_DisplayName {
            get {
                return ResourceManager.GetString("UiProperties_TextColor_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text opacity.
        /// </summary>
        public static string UiProperties_TextOpacity_DisplayName {
            get {
                return ResourceManager.GetString("UiProperties_TextOpacity_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text scaling.
        /// </summary>
        public static string UiProperties_TextScale {
            get {
                return ResourceManager.GetString("UiProperties_TextScale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Timeout, s.
        /// </summary>
        public static string UiProperties_TimeoutSeconds_DisplayName {
            get {
                return ResourceManager.GetString("UiProperties_TimeoutSeconds_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        public static string UiProperties_Title {
            get {
                return ResourceManager.GetString("UiProperties_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string UiProperties_Type {
            get {
                return ResourceManager.GetString("UiProperties_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zoom.
        /// </summary>
        public static string UiProperties_Zoom {
            get {
                return ResourceManager.GetString("UiProperties_Zoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upgrade settings.
        /// </summary>
        public static string UpgradeSettingsPageViewModel_Text {
            get {
                return ResourceManager.GetString("UpgradeSettingsPageViewModel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close upgrade.
        /// </summary>
        public static string UpgradeSettingsView_CancelButtonText {
            get {
                return ResourceManager.GetString("UpgradeSettingsView_CancelButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upgrade.
        /// </summary>
        public static string UpgradeSettingsView_OkButtonText {
            get {
                return ResourceManager.GetString("UpgradeSettingsView_OkButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upgrader configuration.
        /// </summary>
        public static string UpgradeSettingsViewModel_Caption {
            get {
                return ResourceManager.GetString("UpgradeSettingsViewModel_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hot fixes.
        /// </summary>
        public static string UpgradeSettingsViewModel_UpgradeSettingsViewModel_HotFixTasks {
            get {
                return ResourceManager.GetString("UpgradeSettingsViewModel_UpgradeSettingsViewModel_HotFixTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available updates.
        /// </summary>
        public static string UpgradeSettingsViewModel_UpgradeSettingsViewModel_UpgradeTasks {
            get {
                return ResourceManager.GetString("UpgradeSettingsViewModel_UpgradeSettingsViewModel_UpgradeTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string UpgradeTaskGridItem_Update_Unknown {
            get {
                return ResourceManager.GetString("UpgradeTaskGridItem_Update_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server connection.
        /// </summary>
        public static string UpgradeTasksTableView_ConnectionColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_ConnectionColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection id.
        /// </summary>
        public static string UpgradeTasksTableView_IdColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_IdColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product architecture.
        /// </summary>
        public static string UpgradeTasksTableView_ProductArchitcureColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_ProductArchitcureColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product version.
        /// </summary>
        public static string UpgradeTasksTableView_ProductVersionColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_ProductVersionColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Progress.
        /// </summary>
        public static string UpgradeTasksTableView_ProgressColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_ProgressColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installer version.
        /// </summary>
        public static string UpgradeTasksTableView_TargetVersionColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_TargetVersionColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product name.
        /// </summary>
        public static string UpgradeTasksTableView_TitleColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_TitleColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update stage.
        /// </summary>
        public static string UpgradeTasksTableView_UpgradeStatusColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_UpgradeStatusColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update status.
        /// </summary>
        public static string UpgradeTasksTableView_UpgradeStatusTextColumn {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_UpgradeStatusTextColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available hot fixes.
        /// </summary>
        public static string UpgradeTasksTableView_Upload_and_install_hotfix {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_Upload_and_install_hotfix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload and install selected updates.
        /// </summary>
        public static string UpgradeTasksTableView_Upload_and_install_upgrade {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_Upload_and_install_upgrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload / Package.
        /// </summary>
        public static string UpgradeTasksTableView_Upload_hotfix {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_Upload_hotfix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload / Package.
        /// </summary>
        public static string UpgradeTasksTableView_Upload_upgrade {
            get {
                return ResourceManager.GetString("UpgradeTasksTableView_Upload_upgrade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset configuration.
        /// </summary>
        public static string UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Caption {
            get {
                return ResourceManager.GetString("UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset configuration and configure Security Center manually after installation.
        /// </summary>
        public static string UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Description {
            get {
                return ResourceManager.GetString("UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This action updates Upgrader to its latest version. The Security Center upgrades cannot continue until this is performed.
        ///
        ///Important: The product configuration cannot be maintained after the update, therefore you will have to reconfigure the Security Center manually after the installation.
        ///
        ///Do you want to reset the configuration and update the Upgrader component to the latest version?.
        /// </summary>
        public static string UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Question {
            get {
                return ResourceManager.GetString("UpgradeTasksTableViewModel_ExecuteResetConfigurationCommand_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set password.
        /// </summary>
        public static string UriPageDetailView_DescriptionLabel_IsSetPassword {
            get {
                return ResourceManager.GetString("UriPageDetailView_DescriptionLabel_IsSetPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        public static string User_Title_Default {
            get {
                return ResourceManager.GetString("User_Title_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera sequence title already used.
        /// </summary>
        public static string UserButtonDetailViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("UserButtonDetailViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add resource.
        /// </summary>
        public static string UserButtonEditor_SelectAddableResource_Caption {
            get {
                return ResourceManager.GetString("UserButtonEditor_SelectAddableResource_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resources.
        /// </summary>
        public static string UserButtonEditor_SelectAddableResource_TableCaption {
            get {
                return ResourceManager.GetString("UserButtonEditor_SelectAddableResource_TableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Id.
        /// </summary>
        public static string UserButtonsTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("UserButtonsTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Picture.
        /// </summary>
        public static string UserButtonsTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("UserButtonsTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select camera sequences for which you want to view properties.
        /// </summary>
        public static string UserButtonsTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("UserButtonsTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Camera sequences can contain different types of resources.
        /// </summary>
        public static string UserButtonsTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("UserButtonsTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        public static string UserButtonsTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("UserButtonsTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User &apos;{0}&apos;.
        /// </summary>
        public static string UserButtonsTableViewModel_Filters_UserButton_Format {
            get {
                return ResourceManager.GetString("UserButtonsTableViewModel_Filters_UserButton_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User group &apos;{0}&apos;.
        /// </summary>
        public static string UserButtonsTableViewModel_Filters_UserButtonGroup_Format {
            get {
                return ResourceManager.GetString("UserButtonsTableViewModel_Filters_UserButtonGroup_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View camera sequence.
        /// </summary>
        public static string UserButtonView_Caption {
            get {
                return ResourceManager.GetString("UserButtonView_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User button.
        /// </summary>
        public static string UserButtonView_Text {
            get {
                return ResourceManager.GetString("UserButtonView_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New user.
        /// </summary>
        public static string UserDetailPageViewModel_CreateNewItem_Name {
            get {
                return ResourceManager.GetString("UserDetailPageViewModel_CreateNewItem_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a new user.
        /// </summary>
        public static string UserDetailPageViewModel_CreateNewItem_Title {
            get {
                return ResourceManager.GetString("UserDetailPageViewModel_CreateNewItem_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic information.
        /// </summary>
        public static string UserDetailPageViewModel_Text {
            get {
                return ResourceManager.GetString("UserDetailPageViewModel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define a password to be assigned to this user the first time they log on.
        ///
        ///The ‘User must change password’ property of this user will be checked.
        /// </summary>
        public static string UserDetailView_DescriptionLabel_IsNewPassword {
            get {
                return ResourceManager.GetString("UserDetailView_DescriptionLabel_IsNewPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit the password of the currently selected user.
        ///
        ///The ‘User must change password’ property of this user will not be modified.
        /// </summary>
        public static string UserDetailView_DescriptionLabel_IsSetPassword {
            get {
                return ResourceManager.GetString("UserDetailView_DescriptionLabel_IsSetPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set password, or unused password generation token.
        /// </summary>
        public static string UserDetailView_DescriptionLabel_PasswordNotChanged {
            get {
                return ResourceManager.GetString("UserDetailView_DescriptionLabel_PasswordNotChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email address does not have a valid format.
        /// </summary>
        public static string UserDetailViewModel_EmailField_Error {
            get {
                return ResourceManager.GetString("UserDetailViewModel_EmailField_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate password token.
        /// </summary>
        public static string UserDetailViewModel_ExecuteGenerateResetTokenCommand_Caption {
            get {
                return ResourceManager.GetString("UserDetailViewModel_ExecuteGenerateResetTokenCommand_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security Center will generate an API token that can be used to setup a new password..
        /// </summary>
        public static string UserDetailViewModel_ExecuteGenerateResetTokenCommand_Info {
            get {
                return ResourceManager.GetString("UserDetailViewModel_ExecuteGenerateResetTokenCommand_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generate password token.
        /// </summary>
        public static string UserDetailViewModel_ExecuteGenerateResetTokenCommand_Question {
            get {
                return ResourceManager.GetString("UserDetailViewModel_ExecuteGenerateResetTokenCommand_Question", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field &apos;{0}&apos; is required for 2-Factor Authentication.
        /// </summary>
        public static string UserDetailViewModel_GenericFieldIsRequiredFor2FA {
            get {
                return ResourceManager.GetString("UserDetailViewModel_GenericFieldIsRequiredFor2FA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Must be identical to password.
        /// </summary>
        public static string UserDetailViewModel_Password2Field_Error {
            get {
                return ResourceManager.GetString("UserDetailViewModel_Password2Field_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid complexity level.
        /// </summary>
        public static string UserDetailViewModel_PasswordField_Error {
            get {
                return ResourceManager.GetString("UserDetailViewModel_PasswordField_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full name must not be empty.
        /// </summary>
        public static string UserDetailViewModel_UserFullNameField_Empty_Error {
            get {
                return ResourceManager.GetString("UserDetailViewModel_UserFullNameField_Empty_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login name must not be empty.
        /// </summary>
        public static string UserDetailViewModel_UserLoginNameField_Empty_Error {
            get {
                return ResourceManager.GetString("UserDetailViewModel_UserLoginNameField_Empty_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not a valid login name.
        /// </summary>
        public static string UserDetailViewModel_UserLoginNameField_Error {
            get {
                return ResourceManager.GetString("UserDetailViewModel_UserLoginNameField_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        public static string UserEditorView_Apply_IsNew {
            get {
                return ResourceManager.GetString("UserEditorView_Apply_IsNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok.
        /// </summary>
        public static string UserEditorView_Apply_IsNotNew {
            get {
                return ResourceManager.GetString("UserEditorView_Apply_IsNotNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string UserEditorView_Cancel_IsNew {
            get {
                return ResourceManager.GetString("UserEditorView_Cancel_IsNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string UserEditorView_Cancel_IsNotNew {
            get {
                return ResourceManager.GetString("UserEditorView_Cancel_IsNotNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New user.
        /// </summary>
        public static string UserEditorView_Caption_IsNew {
            get {
                return ResourceManager.GetString("UserEditorView_Caption_IsNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User configuration.
        /// </summary>
        public static string UserEditorView_Caption_IsNotNew {
            get {
                return ResourceManager.GetString("UserEditorView_Caption_IsNotNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Define a password to be assigned to this user the first time they log on.
        ///
        ///The ‘User must change password’ property of this user will be checked.
        /// </summary>
        public static string UserEditorView_DescriptionLabel_IsNewPassword {
            get {
                return ResourceManager.GetString("UserEditorView_DescriptionLabel_IsNewPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit the password of the currently selected user.
        ///
        ///The ‘User must change password’ property of this user will not be modified.
        /// </summary>
        public static string UserEditorView_DescriptionLabel_IsSetPassword {
            get {
                return ResourceManager.GetString("UserEditorView_DescriptionLabel_IsSetPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;Set password&apos;, or &apos;unused password generation token&apos;.
        /// </summary>
        public static string UserEditorView_DescriptionLabel_PasswordNotChanged {
            get {
                return ResourceManager.GetString("UserEditorView_DescriptionLabel_PasswordNotChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set password.
        /// </summary>
        public static string UserEditorView_Passwordbox_Caption_New {
            get {
                return ResourceManager.GetString("UserEditorView_Passwordbox_Caption_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit password.
        /// </summary>
        public static string UserEditorView_Passwordbox_Caption_Set {
            get {
                return ResourceManager.GetString("UserEditorView_Passwordbox_Caption_Set", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email address does not have a valid format.
        /// </summary>
        public static string UserEditorViewModel_EMailField_Error {
            get {
                return ResourceManager.GetString("UserEditorViewModel_EMailField_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User name must not be empty.
        /// </summary>
        public static string UserEditorViewModel_NameField_Error {
            get {
                return ResourceManager.GetString("UserEditorViewModel_NameField_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Must be identical to password.
        /// </summary>
        public static string UserEditorViewModel_Password2Field_Error {
            get {
                return ResourceManager.GetString("UserEditorViewModel_Password2Field_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid complexity level.
        /// </summary>
        public static string UserEditorViewModel_PasswordField_Error {
            get {
                return ResourceManager.GetString("UserEditorViewModel_PasswordField_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username must not be empty.
        /// </summary>
        public static string UserEditorViewModel_TitleField_Error {
            get {
                return ResourceManager.GetString("UserEditorViewModel_TitleField_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a new user group.
        /// </summary>
        public static string UserGroupDetailPageViewModel_CreateNewItem_Title {
            get {
                return ResourceManager.GetString("UserGroupDetailPageViewModel_CreateNewItem_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Basic information.
        /// </summary>
        public static string UserGroupDetailPageViewModel_Text {
            get {
                return ResourceManager.GetString("UserGroupDetailPageViewModel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        public static string UserGroupEditorView_Apply_IsNew {
            get {
                return ResourceManager.GetString("UserGroupEditorView_Apply_IsNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok.
        /// </summary>
        public static string UserGroupEditorView_Apply_IsNotNew {
            get {
                return ResourceManager.GetString("UserGroupEditorView_Apply_IsNotNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string UserGroupEditorView_Cancel_IsNew {
            get {
                return ResourceManager.GetString("UserGroupEditorView_Cancel_IsNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string UserGroupEditorView_Cancel_IsNotNew {
            get {
                return ResourceManager.GetString("UserGroupEditorView_Cancel_IsNotNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New user group.
        /// </summary>
        public static string UserGroupEditorView_Caption_IsNew {
            get {
                return ResourceManager.GetString("UserGroupEditorView_Caption_IsNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User group configuration.
        /// </summary>
        public static string UserGroupEditorView_Caption_IsNotNew {
            get {
                return ResourceManager.GetString("UserGroupEditorView_Caption_IsNotNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User group name must not be empty.
        /// </summary>
        public static string UserGroupEditorViewModel_NameField_Error {
            get {
                return ResourceManager.GetString("UserGroupEditorViewModel_NameField_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resources.
        /// </summary>
        public static string UserGroupResourcesPageViewModel_Text {
            get {
                return ResourceManager.GetString("UserGroupResourcesPageViewModel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Picture.
        /// </summary>
        public static string UserGroupTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("UserGroupTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        public static string UserGroupTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("UserGroupTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string UserGroupWizardView_CancelButtonText {
            get {
                return ResourceManager.GetString("UserGroupWizardView_CancelButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create user group.
        /// </summary>
        public static string UserGroupWizardView_OkButtonText {
            get {
                return ResourceManager.GetString("UserGroupWizardView_OkButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a new user group.
        /// </summary>
        public static string UserGroupWizardViewModel_Caption {
            get {
                return ResourceManager.GetString("UserGroupWizardViewModel_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username.
        /// </summary>
        public static string UsernameTitle_DisplayName {
            get {
                return ResourceManager.GetString("UsernameTitle_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Associations.
        /// </summary>
        public static string UserRelationsPageViewModel_Text {
            get {
                return ResourceManager.GetString("UserRelationsPageViewModel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resources.
        /// </summary>
        public static string UserResourcesPageViewModel_Text {
            get {
                return ResourceManager.GetString("UserResourcesPageViewModel_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token.
        /// </summary>
        public static string UserSecurityTokenInputViewModel_TokenCaption {
            get {
                return ResourceManager.GetString("UserSecurityTokenInputViewModel_TokenCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string UserSessionsTableView_Monitoring_ConnectionType_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_ConnectionType_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Session id.
        /// </summary>
        public static string UserSessionsTableView_Monitoring_IdColumn_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_IdColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Picture.
        /// </summary>
        public static string UserSessionsTableView_Monitoring_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_ImageColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product version.
        /// </summary>
        public static string UserSessionsTableView_Monitoring_ProductVersionInfo_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_ProductVersionInfo_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote address.
        /// </summary>
        public static string UserSessionsTableView_Monitoring_RemoteAddressColumn_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_RemoteAddressColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start time.
        /// </summary>
        public static string UserSessionsTableView_Monitoring_StartTimeColumn_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_StartTimeColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Username.
        /// </summary>
        public static string UserSessionsTableView_Monitoring_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_TitleColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        public static string UserSessionsTableView_Monitoring_Version_Caption {
            get {
                return ResourceManager.GetString("UserSessionsTableView_Monitoring_Version_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client.
        /// </summary>
        public static string UserSessionStatusConnectionType_Console {
            get {
                return ResourceManager.GetString("UserSessionStatusConnectionType_Console", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile application.
        /// </summary>
        public static string UserSessionStatusConnectionType_Mobile {
            get {
                return ResourceManager.GetString("UserSessionStatusConnectionType_Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security Desk.
        /// </summary>
        public static string UserSessionStatusConnectionType_Monitor {
            get {
                return ResourceManager.GetString("UserSessionStatusConnectionType_Monitor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown type.
        /// </summary>
        public static string UserSessionStatusConnectionType_Unknown {
            get {
                return ResourceManager.GetString("UserSessionStatusConnectionType_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email.
        /// </summary>
        public static string UsersTableView_EmailColumn_Caption {
            get {
                return ResourceManager.GetString("UsersTableView_EmailColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full name.
        /// </summary>
        public static string UsersTableView_FullNameColumn_Caption {
            get {
                return ResourceManager.GetString("UsersTableView_FullNameColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User id.
        /// </summary>
        public static string UsersTableView_IdColumn_Caption {
            get {
                return ResourceManager.GetString("UsersTableView_IdColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Picture.
        /// </summary>
        public static string UsersTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("UsersTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string UsersTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("UsersTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External user group &apos;{0}&apos;.
        /// </summary>
        public static string UsersTableViewModel_Filters_ExternalUser_Format {
            get {
                return ResourceManager.GetString("UsersTableViewModel_Filters_ExternalUser_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LDAP user group &apos;{0}&apos;.
        /// </summary>
        public static string UsersTableViewModel_Filters_LdapUserGroup_Format {
            get {
                return ResourceManager.GetString("UsersTableViewModel_Filters_LdapUserGroup_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User &apos;{0}&apos;.
        /// </summary>
        public static string UsersTableViewModel_Filters_User_Format {
            get {
                return ResourceManager.GetString("UsersTableViewModel_Filters_User_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User group &apos;{0}&apos;.
        /// </summary>
        public static string UsersTableViewModel_Filters_UserGroup_Format {
            get {
                return ResourceManager.GetString("UsersTableViewModel_Filters_UserGroup_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled externally.
        /// </summary>
        public static string UserStatusFormatter_Format_disabled_externally {
            get {
                return ResourceManager.GetString("UserStatusFormatter_Format_disabled_externally", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email address.
        /// </summary>
        public static string UserTableView_EmailColumn_Caption {
            get {
                return ResourceManager.GetString("UserTableView_EmailColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full name.
        /// </summary>
        public static string UserTableView_FullNameColumn_Caption {
            get {
                return ResourceManager.GetString("UserTableView_FullNameColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Picture.
        /// </summary>
        public static string UserTableView_ImageColumn_Caption {
            get {
                return ResourceManager.GetString("UserTableView_ImageColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled state.
        /// </summary>
        public static string UserTableView_IsEnabledColumn_Caption {
            get {
                return ResourceManager.GetString("UserTableView_IsEnabledColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login name.
        /// </summary>
        public static string UserTableView_TitleColumn_Caption {
            get {
                return ResourceManager.GetString("UserTableView_TitleColumn_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User configuration.
        /// </summary>
        public static string UserView_Caption {
            get {
                return ResourceManager.GetString("UserView_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        public static string UserView_Text {
            get {
                return ResourceManager.GetString("UserView_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string UserWizardView_CancelButtonText {
            get {
                return ResourceManager.GetString("UserWizardView_CancelButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create user.
        /// </summary>
        public static string UserWizardView_OkButtonText {
            get {
                return ResourceManager.GetString("UserWizardView_OkButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a new user.
        /// </summary>
        public static string UserWizardViewModel_Caption {
            get {
                return ResourceManager.GetString("UserWizardViewModel_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign user group.
        /// </summary>
        public static string Utils_AssignGroup_TableCaption {
            get {
                return ResourceManager.GetString("Utils_AssignGroup_TableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Apply video preset.
        /// </summary>
        public static string Utils_AssignRecordingConfigId_Question_Caption {
            get {
                return ResourceManager.GetString("Utils_AssignRecordingConfigId_Question_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video preset.
        /// </summary>
        public static string Utils_AssignRecordingConfigId_Question_Header {
            get {
                return ResourceManager.GetString("Utils_AssignRecordingConfigId_Question_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applying a video preset will override the current bitrate configuration. Do you want to proceed?.
        /// </summary>
        public static string Utils_AssignRecordingConfigId_Question_Text {
            get {
                return ResourceManager.GetString("Utils_AssignRecordingConfigId_Question_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign bitrate.
        /// </summary>
        public static string Utils_AssignResource_Caption {
            get {
                return ResourceManager.GetString("Utils_AssignResource_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign server.
        /// </summary>
        public static string Utils_AssignServer_Caption {
            get {
                return ResourceManager.GetString("Utils_AssignServer_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assign new server to selected cameras.
        /// </summary>
        public static string Utils_AssignServer_TableCaption {
            get {
                return ResourceManager.GetString("Utils_AssignServer_TableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Categories.
        /// </summary>
        public static string Utils_CategorizedModel_TableCaption {
            get {
                return ResourceManager.GetString("Utils_CategorizedModel_TableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recording from &apos;{0}&apos;.
        /// </summary>
        public static string Utils_CreateReplications_DeviceTitle_Format {
            get {
                return ResourceManager.GetString("Utils_CreateReplications_DeviceTitle_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Replication of &apos;{0}&apos;.
        /// </summary>
        public static string Utils_CreateReplications_ReplicationTitle_Format {
            get {
                return ResourceManager.GetString("Utils_CreateReplications_ReplicationTitle_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cameras.
        /// </summary>
        public static string Utils_DeviceModel_TableCaption {
            get {
                return ResourceManager.GetString("Utils_DeviceModel_TableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceeding licenses.
        /// </summary>
        public static string Utils_ExceedingLicensesMessage_Caption {
            get {
                return ResourceManager.GetString("Utils_ExceedingLicensesMessage_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceeding licenses.
        /// </summary>
        public static string Utils_ExceedingLicensesMessage_Header {
            get {
                return ResourceManager.GetString("Utils_ExceedingLicensesMessage_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Changing the recording mode of a replication is equivalent to changing its source. That requires more {0} licenses than enabled.
        ///
        ///Do you want to proceed?
        ///
        ///WARNING: Without those licenses the replication will be limited to {1} video channels..
        /// </summary>
        public static string Utils_ExceedingLicensesMessage_Message {
            get {
                return ResourceManager.GetString("Utils_ExceedingLicensesMessage_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to regular video channels.
        ///
        ///
        /// </summary>
        public static string Utils_ExceedingLicensesMessage_Regular_video_channels {
            get {
                return ResourceManager.GetString("Utils_ExceedingLicensesMessage_Regular_video_channels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  {0}: &lt;b&gt;{1} more video channel licenses&lt;/b&gt; are required..
        /// </summary>
        public static string Utils_ExceedingLicensesMessageMoreChannelsRequiredFormat {
            get {
                return ResourceManager.GetString("Utils_ExceedingLicensesMessageMoreChannelsRequiredFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signing in.
        /// </summary>
        public static string Utils_GetLoginData_Caption {
            get {
                return ResourceManager.GetString("Utils_GetLoginData_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration.
        /// </summary>
        public static string Utils_OpenRuleConfigurator_Caption {
            get {
                return ResourceManager.GetString("Utils_OpenRuleConfigurator_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available data sources.
        /// </summary>
        public static string Utils_SelectAccessControl_Available_items {
            get {
                return ResourceManager.GetString("Utils_SelectAccessControl_Available_items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a data source.
        /// </summary>
        public static string Utils_SelectAccessControlConfig_Select {
            get {
                return ResourceManager.GetString("Utils_SelectAccessControlConfig_Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select action.
        /// </summary>
        public static string Utils_SelectAction_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectAction_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select an action in the list.
        /// </summary>
        public static string Utils_SelectAction_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectAction_TableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select notification.
        /// </summary>
        public static string Utils_SelectAuthNotification_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectAuthNotification_TableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available Bolid Orion units.
        /// </summary>
        public static string Utils_SelectBolidOrion_Available_items {
            get {
                return ResourceManager.GetString("Utils_SelectBolidOrion_Available_items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a Bolid Orion unit.
        /// </summary>
        public static string Utils_SelectBolidOrion_Select {
            get {
                return ResourceManager.GetString("Utils_SelectBolidOrion_Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select camera.
        /// </summary>
        public static string Utils_SelectChannel_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectChannel_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cameras.
        /// </summary>
        public static string Utils_SelectChannel_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectChannel_TableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select event counter.
        /// </summary>
        public static string Utils_SelectCounter_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectCounter_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select database.
        /// </summary>
        public static string Utils_SelectDatabase_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectDatabase_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the database.
        /// </summary>
        public static string Utils_SelectDatabase_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectDatabase_TableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select data source.
        /// </summary>
        public static string Utils_SelectDataSource_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectDataSource_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data sources.
        /// </summary>
        public static string Utils_SelectDataSource_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectDataSource_TableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select data cleanup profile.
        /// </summary>
        public static string Utils_SelectDataSourceProfile_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectDataSourceProfile_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a profile.
        /// </summary>
        public static string Utils_SelectDataSourceProfile_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectDataSourceProfile_TableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select channel.
        /// </summary>
        public static string Utils_SelectDetachedChannel_Caption {
            get {
                return ResourceManager.GetString("Utils_SelectDetachedChannel_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the alarm channel number.
        /// </summary>
        public static string Utils_SelectDetachedChannel_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectDetachedChannel_TableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select digital certificate.
        /// </summary>
        public static string Utils_SelectDigitalCertificate_TableCaption {
            get {
                return ResourceManager.GetString("Utils_SelectDigitalCertificate_TableCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select digital certificate ID.
        /// </summary>
        public static string Utils_SelectDigitalSertificateId_ViewCaption {
            get {
                return ResourceManager.GetString("Utils_SelectDigitalSertificateId_ViewCaption", resourceCulture);
            }
        }
    }
}
