namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery
{
    /// <summary>
    /// The grid shown under a page of the device discovery wizard; None (0) is the default of an unset field.
    /// </summary>
    public enum DeviceAutoDiscoveryGridViewType
    {
        None,
        DiscoveredDevices,
        Channels,
    }
}
