using System;
using VMSManagedDevices.Serialization;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers.ImportExport
{
    /// <summary>
    /// Writes and reads user events files (JSON) through the device library's serializer.
    /// </summary>
    public static class Helpers
    {
        public static string SerializeConfigurationExport(UserDefinedEventsConfigurationExport configurationExport)
        {
            return Serializer.Default.Serialize(configurationExport);
        }

        /// <summary>
        /// False when the text is not a user events file; any exception while reading counts as
        /// that.
        /// </summary>
        public static bool TryDeserializeConfigurationExport(string json, out UserDefinedEventsConfigurationExport configurationExport)
        {
            configurationExport = null;
            try
            {
                configurationExport = Serializer.Default.Deserialize<UserDefinedEventsConfigurationExport>(json);
                return configurationExport != null;
            }
            catch (Exception)
            {
                configurationExport = null;
                return false;
            }
        }
    }
}
