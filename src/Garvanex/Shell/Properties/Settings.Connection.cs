using System.Configuration;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// The connection logged in with last; none before the first login.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("")]
        public ConnectionData Connection
        {
            get => (ConnectionData)this["Connection"];
            set => this["Connection"] = value;
        }

        /// <summary>
        /// Where the main window was when it was closed; unset before the first close.
        /// </summary>
        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public WindowRestoreState MainFormRestoreWindowState
        {
            get => (WindowRestoreState)(this["MainFormRestoreWindowState"] ?? new WindowRestoreState());
            set => this["MainFormRestoreWindowState"] = value;
        }
    }
}
