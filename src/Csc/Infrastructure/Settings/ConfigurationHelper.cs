using System;
using System.IO;
using System.Windows.Forms;

namespace Csc.Infrastructure.Settings
{
    public static class ConfigurationHelper
    {
        /// <summary>
        /// The folder of this user's settings files of the application (created when missing):
        /// the local application data folder, then the company and product names.
        /// </summary>
        public static string GetUserAppConfigurationDirectory()
        {
            var directory = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                ToFolderName(Application.CompanyName),
                ToFolderName(Application.ProductName));
            Directory.CreateDirectory(directory);
            return directory;
        }

        private static string ToFolderName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return "Default";
            }

            foreach (var c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }

            return name.Trim();
        }
    }
}
