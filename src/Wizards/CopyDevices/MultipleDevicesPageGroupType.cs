namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
    /// <summary>
    /// The navigation groups of the copy-devices wizard (one).
    /// </summary>
    public enum MultipleDevicesPageGroupType
    {
        Default,
    }
}
