using Garvanex.Controls;
using CentralServer;

namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
    /// <summary>
    /// Base View Model for all multiple device pages
    /// </summary>
    public abstract class MultipleDevicesPageViewModel :AggregatedPropertyBaseViewModel
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance is default.
        /// </summary>
        /// <value><c>true</c> if this instance is default; otherwise, <c>false</c>.</value>
        public bool IsDefault { get; protected set; }

        /// <summary>
        /// Gets the multi devices grid view type.
        /// </summary>
        /// <value>The multiple device grid view type.</value>
        public abstract MultipleDeviceGridViewType MultipleDeviceGridViewType { get; }

        #endregion Properties
    }
}
