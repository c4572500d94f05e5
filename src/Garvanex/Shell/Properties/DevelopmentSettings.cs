namespace Garvanex.Shell.Properties
{
    /// <summary>
    /// Features switched on or off for development, each list a comma or space separated list
    /// of feature names.
    /// </summary>
    public sealed class DevelopmentSettings
    {
        public string AllowedFeatures { get; set; }

        public string DisabledFeatures { get; set; }
    }
}
