namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery
{
    /// <summary>
    /// The pages of the device discovery wizard; None (0) is the default of an unset field.
    /// </summary>
    public enum DeviceAutoDiscoveryViewType
    {
        None,
        DeviceParameters,
        ChannelSettings,
    }
}
