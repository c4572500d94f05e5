namespace Garvanex.Shell.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.: the keys from
    ///   VisualGroupsTableViewModel on, which the other pieces do not hold.
    /// </summary>
    public partial class Resources {

        /// <summary>
        ///   Looks up a localized string similar to Create visual group.
        /// </summary>
        public static string VisualGroupsTableViewModel_Actions_CreateVisualGroup_Text {
            get {
                return ResourceManager.GetString("VisualGroupsTableViewModel_Actions_CreateVisualGroup_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The grace interval must not be negative.
        /// </summary>
        public static string WatchdogViewModel_GraceIntervalField_Error {
            get {
                return ResourceManager.GetString("WatchdogViewModel_GraceIntervalField_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The maximum allowed value must not be negative.
        /// </summary>
        public static string WatchdogViewModel_MaximumAllowedField_Negative_Error {
            get {
                return ResourceManager.GetString("WatchdogViewModel_MaximumAllowedField_Negative_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The maximum allowed ratio must be between 0 and 100.
        /// </summary>
        public static string WatchdogViewModel_MaximumAllowedField_Range_Error {
            get {
                return ResourceManager.GetString("WatchdogViewModel_MaximumAllowedField_Range_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The number of failures before a reboot must not be negative.
        /// </summary>
        public static string WatchdogViewModel_NumbeOfFailuresToRebootField_Negative_Error {
            get {
                return ResourceManager.GetString("WatchdogViewModel_NumbeOfFailuresToRebootField_Negative_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The reboot interval must not be negative.
        /// </summary>
        public static string WatchdogViewModel_RebootIntervalField_Negative_Error {
            get {
                return ResourceManager.GetString("WatchdogViewModel_RebootIntervalField_Negative_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The restart interval must not be negative.
        /// </summary>
        public static string WatchdogViewModel_RestartIntervalField_Negative_Error {
            get {
                return ResourceManager.GetString("WatchdogViewModel_RestartIntervalField_Negative_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Non-paged pool memory.
        /// </summary>
        public static string WatchdogView_poolNonpagedMemoryInfo_Caption {
            get {
                return ResourceManager.GetString("WatchdogView_poolNonpagedMemoryInfo_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Non-paged pool memory.
        /// </summary>
        public static string WatchdogView_poolNonpagedMemoryInfo_Heading {
            get {
                return ResourceManager.GetString("WatchdogView_poolNonpagedMemoryInfo_Heading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The watchdog restarts the server when the system's non-paged pool memory exceeds the maximum allowed.
        /// </summary>
        public static string WatchdogView_poolNonpagedMemoryInfo_Text {
            get {
                return ResourceManager.GetString("WatchdogView_poolNonpagedMemoryInfo_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Private memory.
        /// </summary>
        public static string WatchdogView_privateMemoryInfo_Caption {
            get {
                return ResourceManager.GetString("WatchdogView_privateMemoryInfo_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server private memory.
        /// </summary>
        public static string WatchdogView_privateMemoryInfo_Heading {
            get {
                return ResourceManager.GetString("WatchdogView_privateMemoryInfo_Heading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The watchdog restarts the server when its private memory exceeds the maximum allowed share.
        /// </summary>
        public static string WatchdogView_privateMemoryInfo_Text {
            get {
                return ResourceManager.GetString("WatchdogView_privateMemoryInfo_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Committed memory.
        /// </summary>
        public static string WatchdogView_systemCommittedMemoryInfo_Caption {
            get {
                return ResourceManager.GetString("WatchdogView_systemCommittedMemoryInfo_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System committed memory.
        /// </summary>
        public static string WatchdogView_systemCommittedMemoryInfo_Heading {
            get {
                return ResourceManager.GetString("WatchdogView_systemCommittedMemoryInfo_Heading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The watchdog restarts the server when the system's committed memory exceeds the maximum allowed share.
        /// </summary>
        public static string WatchdogView_systemCommittedMemoryInfo_Text {
            get {
                return ResourceManager.GetString("WatchdogView_systemCommittedMemoryInfo_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Virtual memory.
        /// </summary>
        public static string WatchdogView_virtualMemoryInfo_Caption {
            get {
                return ResourceManager.GetString("WatchdogView_virtualMemoryInfo_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Server virtual memory.
        /// </summary>
        public static string WatchdogView_virtualMemoryInfo_Heading {
            get {
                return ResourceManager.GetString("WatchdogView_virtualMemoryInfo_Heading", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The watchdog restarts the server when its virtual memory exceeds the maximum allowed.
        /// </summary>
        public static string WatchdogView_virtualMemoryInfo_Text {
            get {
                return ResourceManager.GetString("WatchdogView_virtualMemoryInfo_Text", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Used in {0} cross links.
        /// </summary>
        public static string WebPagesTableViewModel_Filters_Crosslink_Format {
            get {
                return ResourceManager.GetString("WebPagesTableViewModel_Filters_Crosslink_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Changes to items are applied immediately.
        /// </summary>
        public static string WebPagesTableView_TableViewBanner_Infomration_Content {
            get {
                return ResourceManager.GetString("WebPagesTableView_TableViewBanner_Infomration_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Only the first {0} items will be displayed {2}to deactivate this limitation {1} first apply the filters to display fewer objects.
        /// </summary>
        public static string WebPagesTableView_TableViewBanner_Limitiation_Content {
            get {
                return ResourceManager.GetString("WebPagesTableView_TableViewBanner_Limitiation_Content", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select web page.
        /// </summary>
        public static string WebpageEditor_SelectAddableResource_Caption {
            get {
                return ResourceManager.GetString("WebpageEditor_SelectAddableResource_Caption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Available web pages.
        /// </summary>
        public static string WebpageEditor_SelectAddableResource_TableCaption {
            get {
                return ResourceManager.GetString("WebpageEditor_SelectAddableResource_TableCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Access denied: {0}.
        /// </summary>
        public static string WizardStepViewModel_AccessDenied_Format {
            get {
                return ResourceManager.GetString("WizardStepViewModel_AccessDenied_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Run {0}?.
        /// </summary>
        public static string WizardStepViewModel_Run_Question_Format {
            get {
                return ResourceManager.GetString("WizardStepViewModel_Run_Question_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} was cancelled.
        /// </summary>
        public static string WizardStepViewModel_WizardStepState_Cancelled_Format {
            get {
                return ResourceManager.GetString("WizardStepViewModel_WizardStepState_Cancelled_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} completed.
        /// </summary>
        public static string WizardStepViewModel_WizardStepState_Completed_Format {
            get {
                return ResourceManager.GetString("WizardStepViewModel_WizardStepState_Completed_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0}: access denied.
        /// </summary>
        public static string WizardStepViewModel_WizardStepState_Denied_Format {
            get {
                return ResourceManager.GetString("WizardStepViewModel_WizardStepState_Denied_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} failed.
        /// </summary>
        public static string WizardStepViewModel_WizardStepState_Failed_Format {
            get {
                return ResourceManager.GetString("WizardStepViewModel_WizardStepState_Failed_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Step {0} of {1}.
        /// </summary>
        public static string WizardViewModel_AdvanceStep_Header_Format {
            get {
                return ResourceManager.GetString("WizardViewModel_AdvanceStep_Header_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All steps are done.
        /// </summary>
        public static string WizardViewModel_SetIndex_CurrentStepDescription {
            get {
                return ResourceManager.GetString("WizardViewModel_SetIndex_CurrentStepDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Finish.
        /// </summary>
        public static string WizardViewModel_SetIndex_CurrentStepText {
            get {
                return ResourceManager.GetString("WizardViewModel_SetIndex_CurrentStepText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Run {0}.
        /// </summary>
        public static string WizardViewModel_SetIndex_CurrentStepText_Format {
            get {
                return ResourceManager.GetString("WizardViewModel_SetIndex_CurrentStepText_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string WizardViewModel_SetIndex_ExitText {
            get {
                return ResourceManager.GetString("WizardViewModel_SetIndex_ExitText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Skip.
        /// </summary>
        public static string WizardViewModel_Start_ExitText {
            get {
                return ResourceManager.GetString("WizardViewModel_Start_ExitText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Initial setup.
        /// </summary>
        public static string WizardViewModel_Start_Header {
            get {
                return ResourceManager.GetString("WizardViewModel_Start_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Write to application log on {0}: {1}.
        /// </summary>
        public static string WriteToApplicationLogActionDetailViewModel_GenerateTitle_Format {
            get {
                return ResourceManager.GetString("WriteToApplicationLogActionDetailViewModel_GenerateTitle_Format", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enter the message to write.
        /// </summary>
        public static string WriteToApplicationLogActionDetailViewModel_LogMessageField_Error {
            get {
                return ResourceManager.GetString("WriteToApplicationLogActionDetailViewModel_LogMessageField_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string YesNoFormatter_Format_no {
            get {
                return ResourceManager.GetString("YesNoFormatter_Format_no", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string YesNoFormatter_Format_yes {
            get {
                return ResourceManager.GetString("YesNoFormatter_Format_yes", resourceCulture);
            }
        }
    }
}
