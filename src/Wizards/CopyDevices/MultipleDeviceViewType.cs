namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
    /// <summary>
    /// The pages of the copy-devices wizard; None (0) is the default of an unset field.
    /// </summary>
    public enum MultipleDeviceViewType
    {
        None,
        AddDevices,
        DeviceParameters,
        ChannelSettings,
        Devices,
        Channels,
    }
}
