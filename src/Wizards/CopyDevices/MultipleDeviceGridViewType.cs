namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
    /// <summary>
    /// The grid shown under a page of the copy-devices wizard; None (0) is the default of an unset field.
    /// </summary>
    public enum MultipleDeviceGridViewType
    {
        None,
        Device,
        Channel,
        Devices,
        Channels,
    }
}
