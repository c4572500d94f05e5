namespace Garvanex.Shell.Views.Wizards.MultipleDevices
{
    /// <summary>
    /// The grid shown under a page of the add-devices wizard; None (0) is the default of an unset field.
    /// </summary>
    public enum MultipleDeviceGridViewType
    {
        None,
        Device,
        Channel,
    }
}
