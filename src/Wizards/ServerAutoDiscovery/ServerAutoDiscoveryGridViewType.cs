namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    /// <summary>
    /// The grid shown under a page of the server discovery wizard; None (0) is the default of an unset field.
    /// </summary>
    public enum ServerAutoDiscoveryGridViewType
    {
        None,
        FoundServers,
    }
}
