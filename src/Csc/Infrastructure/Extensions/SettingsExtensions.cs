using System.Configuration;

namespace Csc.Infrastructure.Extensions
{
    public static class SettingsExtensions
    {
        /// <summary>
        /// Whether the settings class declares the setting <paramref name="propertyName"/>.
        /// </summary>
        public static bool HasProperty(this SettingsBase settings, string propertyName)
        {
            return settings.Properties[propertyName] != null;
        }

        /// <summary>
        /// The value of the setting, or <paramref name="defaultValue"/> when the settings class has
        /// no such setting or its value is not a <typeparamref name="T"/>.
        /// </summary>
        public static T GetValueOrDefault<T>(this SettingsBase settings, string propertyName, T defaultValue)
        {
            if (!settings.HasProperty(propertyName))
            {
                return defaultValue;
            }

            return settings[propertyName] is T value ? value : defaultValue;
        }
    }
}
