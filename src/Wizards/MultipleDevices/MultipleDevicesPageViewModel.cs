using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices
{
    /// <summary>
    /// Defines the base class for sub-page view models displayed in the multiple devices wizard 
    /// </summary>
    public abstract class MultipleDevicesPageViewModel : AggregatedPropertyBaseViewModel
    {
        /// <summary>
        /// Gets or sets whether this is the default page.
        /// </summary>
        public bool IsDefault { get; protected set; }

        /// <summary>
        /// Gets the multiple device grid view type used for this page.
        /// </summary>
        public abstract MultipleDeviceGridViewType MultipleDeviceGridViewType { get; }
    }
}
