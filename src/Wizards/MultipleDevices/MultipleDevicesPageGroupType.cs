namespace Garvanex.Shell.Views.Wizards.MultipleDevices
{
    /// <summary>
    /// The navigation groups of the add-devices wizard (one).
    /// </summary>
    public enum MultipleDevicesPageGroupType
    {
        Default,
    }
}
