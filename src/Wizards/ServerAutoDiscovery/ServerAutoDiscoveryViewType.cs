namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    /// <summary>
    /// The pages of the server discovery wizard; None (0) is the default of an unset field.
    /// </summary>
    public enum ServerAutoDiscoveryViewType
    {
        None,
        ServerParameters,
    }
}
