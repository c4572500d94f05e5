using System.Collections.Generic;
using System.Configuration;
using Garvanex.Shell.Views.Common.Login;

namespace Garvanex.Shell.Properties
{
    /// <summary>
    /// The console's own settings. Settings that the console writes and saves (the last login,
    /// the monitoring and cyber security options, the restricted features switch) are kept per
    /// user; the others are read from the application configuration.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Set in a new settings file, so the values of an older version are taken over once.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UpgradeRequired
        {
            get => (bool)this["UpgradeRequired"];
            set => this["UpgradeRequired"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("Server")]
        public AuthorizationType LoginAuthorizationType
        {
            get => (AuthorizationType)this["LoginAuthorizationType"];
            set => this["LoginAuthorizationType"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int LoginAuthenticationProviderId
        {
            get => (int)this["LoginAuthenticationProviderId"];
            set => this["LoginAuthenticationProviderId"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LoginServer
        {
            get => (string)this["LoginServer"];
            set => this["LoginServer"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LoginUser
        {
            get => (string)this["LoginUser"];
            set => this["LoginUser"] = value;
        }

        /// <summary>
        /// The servers logged in to last, most recent first.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("")]
        public List<string> LoginServerMruList
        {
            get => (List<string>)this["LoginServerMruList"];
            set => this["LoginServerMruList"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("Default")]
        public LoginViewKind LoginViewKind
        {
            get => (LoginViewKind)this["LoginViewKind"];
            set => this["LoginViewKind"] = value;
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool ShowIds => (bool)this["ShowIds"];

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowMonitoringWarnings
        {
            get => (bool)this["ShowMonitoringWarnings"];
            set => this["ShowMonitoringWarnings"] = value;
        }

        /// <summary>
        /// In milliseconds.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("30000")]
        public int AutoRefreshInterval
        {
            get => (int)this["AutoRefreshInterval"];
            set => this["AutoRefreshInterval"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowCyberSecurityWarnings
        {
            get => (bool)this["ShowCyberSecurityWarnings"];
            set => this["ShowCyberSecurityWarnings"] = value;
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowRestrictedFeatures
        {
            get => (bool)this["ShowRestrictedFeatures"];
            set => this["ShowRestrictedFeatures"] = value;
        }

        /// <summary>
        /// Features switched on or off for development; none unless the configuration sets them.
        /// </summary>
        [ApplicationScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("")]
        public DevelopmentSettings DevelopmentSettings => (DevelopmentSettings)this["DevelopmentSettings"];
    }
}
