using System.Resources;

namespace Garvanex.Shell.Properties
{
    /// <summary>
    /// The product's own strings (its names, copyright), read under their keys as [Key] tags by
    /// the UI texts; see ConsoleApplication.ConfigureUi.
    /// </summary>
    internal static class Oem
    {
        private static ResourceManager _resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("Garvanex.Shell.Properties.Oem", typeof(Oem).Assembly);
                }

                return _resourceManager;
            }
        }
    }
}
