namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
    /// <summary>
    /// A pane of the copy-devices wizard that shows one of its grids under a title.
    /// </summary>
    public class MultipleDevicesGridPageViewModel : MultipleDevicesPageViewModel
    {
        public MultipleDevicesGridPageViewModel(MultipleDeviceGridViewType multipleDeviceGridViewType, bool isDefault = false)
        {
            MultipleDeviceGridViewType = multipleDeviceGridViewType;
            IsDefault = isDefault;
        }

        public string Title { get; set; }

        public override MultipleDeviceGridViewType MultipleDeviceGridViewType { get; }
    }
}
