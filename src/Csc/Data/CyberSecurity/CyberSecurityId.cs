namespace Csc.Data.CyberSecurity
{
    /// <summary>
    /// One check of the cyber security report, numbered as the cyber security tree lists it (1000 automated backup,
    /// 2000 server, 3000 users, 4000 devices). The validators and the pages whose fields show a check's warning name
    /// the same check differently: such names share its number.
    /// </summary>
    public enum CyberSecurityId
    {
        AutomatedBackupWizardModeEnabled = 1000,
        AutomatedBackup_Disabled = 1000,
        AutomatedBackupWizardInterval = 1001,
        AutomatedBackup_NonSensiblePeriodicFrequency = 1001,
        AutomatedBackupWizardMaximumFilesToKeep = 1002,
        AutomatedBackup_ShortHistoryLimit = 1002,
        AutomatedBackupWizardDirectoryDoesNotMatchConfigDrive = 1003,
        AutomatedBackup_FolderDoesNotExist = 1003,
        AutomatedBackupWizardDatabasesAll = 1005,
        AutomatedBackup_Configuration_ExcludedData = 1005,

        ClientServerEncryption = 2000,
        EncryptionCipher = 2000,
        Https = 2001,
        EnableHttps = 2001,

        StorageEncryption = 2100,
        StorageDirectoryEncryption = 2100,
        PasswordComplexity = 2101,
        // No check gives it: the storage page reads it, the tree has no row for it.
        DamagedChunkFilesVerification = 2102,

        MinPasswordLength = 2200,
        MinimumPasswordLength = 2200,
        MinSpecialChars = 2201,
        MinimumNumberOfSymbols = 2201,
        MinDigits = 2202,
        MinimumNumberOfDigits = 2202,
        MinUppercase = 2203,
        MinimumNumberOfUppercaseLetters = 2203,
        MinLowercase = 2204,
        MinimumNumberOfLowercaseLetters = 2204,
        PasswordsToRemember = 2205,
        NumberOfPreviousPasswordsToRemember = 2205,
        MaxPasswordAge = 2206,
        PasswordExpirationPeriod = 2206,
        MaxSimultaneousConnections = 2207,
        MaximumNumberOfSimultaneousConnectionsPerLogin = 2207,
        MaxFailedLogins = 2208,
        MaximumLoginRetriesBeforeLockingOutAccount = 2208,
        AutomaticDisconnect = 2209,
        DisconnectIfDisabled = 2209,
        AutomaticDisconnectPasswordChange = 2210,
        DisconnectIfPasswordChanged = 2210,
        AutomaticDisconnectPasswordExpired = 2211,
        DisconnectIfPasswordExpired = 2211,
        AutomaticDisconnectAuthTokenReset = 2212,
        DisconnectIfOAuthTokenReset = 2212,

        TwoFactor = 2300,
        UnsafeAuthenticationPolicySettings = 2300,
        AuditEnabled = 2400,
        SERVER_AUDIT_EVENT_CHANGED = 2400,
        RequireEmailForSharedLinks = 2500,
        VideoSharingServiceEnabled = 2500,

        UserPasswordMandatoryEasyPasswordCheck = 3000,
        PasswordNeverExpires = 3001,
        ZCS007 = 3001,
        NonAdminsCanNeverLock = 3002,
        ZCS008 = 3002,

        EasyPasswordCheckForDefaultDevicePasswords = 4000,
    }
}
