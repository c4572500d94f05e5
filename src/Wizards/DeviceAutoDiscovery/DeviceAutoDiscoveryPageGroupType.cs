namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery
{
    /// <summary>
    /// The navigation groups of the device discovery wizard (one).
    /// </summary>
    public enum DeviceAutoDiscoveryPageGroupType
    {
        Default,
    }
}
