using System.Collections.Generic;
using System.Configuration;
using Csc.Infrastructure.Annotations;

namespace Garvanex.Shell
{
    /// <summary>
    /// The answers the user asked the console to remember for dialogs that offer it, by the
    /// dialog's id; see <see cref="Globals"/> for where they are applied and stored.
    /// </summary>
    internal sealed class DialogSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// User-scoped list stored as XML. An empty setting reads as a new empty list, kept in the
        /// settings so that what is added to it is saved.
        /// </summary>
        [UserScopedSetting, SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("")]
        public List<DefaultDialogResult> DialogResults
        {
            get
            {
                var results = (List<DefaultDialogResult>)this["DialogResults"];
                if (results == null)
                {
                    results = new List<DefaultDialogResult>();
                    this["DialogResults"] = results;
                }

                return results;
            }
            set { this["DialogResults"] = value; }
        }

        [UsedImplicitly, UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UpgradeRequired
        {
            get { return (bool)this["UpgradeRequired"]; }
            set { this["UpgradeRequired"] = value; }
        }
    }
}
