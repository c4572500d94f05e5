/*
 * Keeps a per-user list of update notifications, stored as XML, plus a flag saying whether a
 * settings upgrade is still due, using the .NET application settings store.
 */
using System;
using System.Collections.Generic;
using Csc.Infrastructure.Annotations;
using System.Configuration;

namespace Garvanex.Shell
{
    internal sealed class UpdateNotificationSettings : ApplicationSettingsBase
    {
        [UserScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("")]
        public List<UpdateNotification> UpdateNotifications {
            get { return ((List<UpdateNotification>)(this["UpdateNotifications"])); }
            set { this["UpdateNotifications"] = value; }
        }

        /// <summary>
        /// With a default of true, a fresh user store reports that an upgrade is needed until code
        /// sets this to false.
        /// </summary>
        [UsedImplicitly, UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UpgradeRequired {
            get { return ((bool)(this["UpgradeRequired"])); }
            set { this["UpgradeRequired"] = value; }
        }
    }

    [Serializable]
    public class UpdateNotification
    {
        /// <summary>
        /// These attributes do not initialize the properties. XmlSerializer leaves out an element
        /// whose value equals the given default.
        /// </summary>
        [System.ComponentModel.DefaultValue("00000000-0000-0000-0000-000000000000")]
        public string Guid { get; set; }

        [System.ComponentModel.DefaultValue(null)]
        public string Version { get; set; }
    }
}
