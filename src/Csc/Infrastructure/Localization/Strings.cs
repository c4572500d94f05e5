namespace Csc.Infrastructure.Localization
{
    /// <summary>
    /// The library's texts that views show as they are.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// Shown while no data has come from the server or device.
        /// </summary>
        public static string CommunicationError => Csc.Properties.Resources.Strings_CommunicationError;
    }
}
