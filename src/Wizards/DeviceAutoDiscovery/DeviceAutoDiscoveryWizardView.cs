/*
 * Holds the counts of devices and channels reported by the auto-discovery dialog, and gives each
 * derived page view model a fixed link to the shared parent view model plus its own grid view
 * type.
 */
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery
{
    public class DeviceAutoDiscoveryResult : ViewDialogResult
    {
        public DeviceAutoDiscoveryResult() : base(false)
        {
        }

        public int DevicesCount { get; set; }
        public int ChannelCount { get; set; }

        protected override void OnReset()
        {
            // Both counts go back to zero.
            DevicesCount = 0;
            ChannelCount = 0;
        }
    }

    public abstract class DeviceAutoDiscoveryPageViewModel : AggregatedPropertyBaseViewModel
    {

        protected DeviceAutoDiscoveryPageViewModel(DeviceAutoDiscoveryViewModel parentViewModel)
        {
            // The private setter means this link can't be changed after construction.
            ParentViewModel = parentViewModel;
        }

        /// <summary>
        /// Only derived pages can set this flag.
        /// </summary>
        public bool IsDefault { get; protected set; }

        public abstract DeviceAutoDiscoveryGridViewType MultipleDeviceGridViewType { get; }
        public DeviceAutoDiscoveryViewModel ParentViewModel { get; private set; }
    }
}
