namespace Garvanex.Shell.Views.Wizards.MultipleDevices
{
    /// <summary>
    /// The pages of the add-devices wizard; None (0) is the default of an unset field.
    /// </summary>
    public enum MultipleDeviceViewType
    {
        None,
        AddDevices,
        DeviceParameters,
        ChannelSettings,
    }
}
