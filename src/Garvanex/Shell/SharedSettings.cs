/*
 * Defines user-scoped settings, an upgrade flag and a list of connections, stored through a
 * provider that points at a file named shared.user.config in the user's application configuration
 * directory. Default holds one instance wrapped by SettingsBase.Synchronized, so access through it
 * is synchronized.
 */
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Settings;
using Garvanex.Shell.Helpers;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace Garvanex.Shell
{
    [SettingsProvider(typeof(SharedSettingsFileProvider))]
    internal sealed class SharedSettings : ApplicationSettingsBase
    {
        public static SharedSettings Default { get; } = (SharedSettings)Synchronized(new SharedSettings());

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        [UsedImplicitly]
        public bool UpgradeRequired
        {
            // The indexer returns object, so the value is unboxed. Until it is written, the
            // default attribute makes it true.
            get => (bool) this["UpgradeRequired"];
            set => this["UpgradeRequired"] = value;
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("")]
        public List<ConnectionData> Connections
        {
            // The list is serialized as XML inside the shared settings file.
            get => (List<ConnectionData>) this["Connections"];
            set => this["Connections"] = value;
        }
    }

    public class SharedSettingsFileProvider : CustomLocalFileSettingsProvider
    {
        public SharedSettingsFileProvider()
        {
            // The file path is fixed once, when the provider is constructed.
            Filename = GetConfigurationPath();
        }

        private static string GetConfigurationPath()
        {
            // The directory comes from the shell's configuration helper, and the file name is
            // constant, so every instance of the provider uses the same file.
            var directory = ConfigurationHelper.GetUserAppConfigurationDirectory();
            var filename = $"shared.user.config";
            return Path.Combine(directory, filename);
        }
    }
}
