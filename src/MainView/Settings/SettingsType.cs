namespace Garvanex.Shell.Views.MainView.Settings
{
    /// <summary>
    /// The pages of the settings dialog, as the values of their navigation items.
    /// </summary>
    public enum SettingsType
    {
        Generic,
        Monitoring,
        CyberSecurity
    }
}
