/*
 * Holds the library's fixed English texts as static read-only properties, each returning a
 * constant string literal with no lookup and no culture handling. A few texts carry one {0}
 * placeholder and are meant for a composite format call. The two filter texts use the
 * description|pattern pair form that file dialog filters expect.
 */
namespace Csc.Properties
{
    /// <summary>
    /// The library's own texts.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// The part before the bar is the text a file dialog shows, and the part after it is the
        /// wildcard pattern it matches, here any file name.
        /// </summary>
        public static string DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Filter_All_Files => "All files (*.*)|*.*";
        public static string DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Select_file => "Select file";
        /// <summary>
        /// The {0} placeholder takes one argument when the text is used as a format; shown without
        /// formatting, the braces stay in the text as they are.
        /// </summary>
        public static string DataSourceProfileConfigurationViewModel_ValidateRegexp_ErrorInRegexp => "The regular expression is not valid: {0}";
        public static string DevicesTableViewModel_ExecuteCreateDeviceCommand_TooManyDevices => "The number of devices exceeds the limit of the licence.";
        public static string DialogUtils_DoNotAskAgain => "Do not ask again";
        public static string DialogUtils_DoNotShowAgain => "Do not show this message again";
        public static string DialogUtils_Warning => "Warning";
        public static string EnterPasswordDialogViewModel_Caption => "Enter password";
        /// <summary>
        /// Formatted with one argument: a hint of "abc" gives "Hint: abc".
        /// </summary>
        public static string EnterPasswordView_HintFormat => "Hint: {0}";
        public static string EnterPasswordView_Password => "Password";
        public static string FieldMenu_Action => "Action";
        public static string FieldMenu_Channel => "Channel";
        public static string FieldMenu_Code => "Verification code";
        public static string FieldMenu_Date => "Date";
        public static string FieldMenu_Event => "Event";
        public static string FieldMenu_EventType => "Event type";
        public static string FieldMenu_Server => "Server";
        public static string FieldMenu_Source => "Event source";
        public static string FieldMenu_Time => "Time";
        /// <summary>
        /// This text has no placeholder, so string.Format returns it unchanged whatever arguments
        /// it is given.
        /// </summary>
        public static string GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat => "The field cannot be empty or consist of spaces only.";
        public static string GenericValidation_NotValidHost_ErrorFormat => "The host is not valid.";
        /// <summary>
        /// Same filter text as the one above, but kept as its own property, so changing one does
        /// not change the other.
        /// </summary>
        public static string ImportCertificateDialogViewModel_All_files_Filter => "All files (*.*)|*.*";
        public static string ImportCertificateDialogViewModel_Certificate_file_is_not_selected => "The certificate file is not selected.";
        public static string ImportCertificateDialogViewModel_Certificate_validation_failed => "The certificate could not be validated.";
        public static string ImportCertificateDialogViewModel_Invalid_password_or_private_key_file => "The password or the private key file is not valid.";
        public static string ImportCertificateDialogViewModel_Key_file_is_not_selected => "The private key file is not selected.";
        public static string ImportCertificateDialogViewModel_Key_file_requires_a_password => "The private key file requires a password.";
        public static string ImportCertificateDialogViewModel_No_file_selected => "No file selected.";
        public static string ImportCertificateDialogViewModel_Private_key_validation_failed => "The private key could not be validated.";
        public static string ImportCertificateDialogViewModel_Select_certificate_file => "Select certificate file";
        public static string ImportCertificateDialogViewModel_Select_private_key_file => "Select private key file";
        public static string LoginViewModel_Caption => "Log in";
        public static string Menu_New => "New";
        public static string SetPasswordDialogViewModel_Caption => "Set password";
        public static string SetPasswordDialogViewModel_Passwords_do_not_match => "The passwords do not match.";
        public static string SetPasswordView_ConfirmPassword => "Confirm password";
        public static string SetPasswordView_ExistingPassword => "Current password";
        public static string SetPasswordView_Hint => "Hint";
        public static string SetPasswordView_NewPassword => "New password";
        /// <summary>
        /// Formatting with one argument appends a space and an asterisk: "Devices" gives "Devices
        /// *".
        /// </summary>
        public static string Strings_ChangedCaptionFormat => "{0} *";
        public static string Strings_CommunicationError => "Communication error";
    }
}
