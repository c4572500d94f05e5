using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
    /// <summary>
    /// Object that wrap device model and category.
    /// </summary>
    public class CategorizedDeviceModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CategorizedDeviceModel" /> class.
        /// </summary>
        /// <param name="deviceModel">The device model.</param>
        /// <param name="category">The category.</param>
        public CategorizedDeviceModel(DeviceModelWrapper deviceModel, Categories category)
        {
            // Arguments are stored as given, without checks. Both values are fixed after
            // construction, since the setters are private and are set only here.
            DeviceModel = deviceModel;
            Category = category;
        }

        /// <summary>
        /// Gets the device model.
        /// </summary>
        /// <value>
        /// The device model.
        /// </value>
        public DeviceModelWrapper DeviceModel { get; private set; }

        /// <summary>
        /// Gets the category.
        /// </summary>
        /// <value>
        /// The category.
        /// </value>
        public Categories Category { get; private set; }

        /// <summary>
        /// Device model categories.
        /// </summary>
        public enum Categories
        {
            /// <summary>
            /// Autodetected device model.
            /// </summary>
            Autodetected,

            /// <summary>
            /// Other device models.
            /// </summary>
            Vendors,

            /// <summary>
            /// No device model. Just placeholder for creating select device model item.
            /// </summary>
            None,
        }
    }
}
