using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    /// <summary>
    /// Converts the device configuration's float ranges into editor ranges.
    /// </summary>
    public static class FloatRangeExtensions
    {
        /// <summary>
        /// The editor range with the same bounds.
        /// </summary>
        public static Range<float> ToRange(this FloatRange range)
        {
            return new Range<float> { Min = range.Min, Max = range.Max };
        }
    }
}
