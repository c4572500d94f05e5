using System;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    /// <summary>
    /// Represents a range of values, e.g. a string length, an array count or a number interval.
    /// </summary>
    public class Range<T>
        where T : IComparable<T>
    {
        /// <summary>
        /// Maximum value, inclusive.
        /// </summary>
        public T Max { get; set; }

        /// <summary>
        /// Minimum value, inclusive.
        /// </summary>
        public T Min { get; set; }

        /// <summary>
        /// Checks whether this range contains a value.
        /// </summary>
        /// <param name="value">The value to check.</param>
        /// <returns>true if the value is within the range, false otherwise.</returns>
        public bool Contains(T value)
        {
            // Both bounds are inclusive. If Min is greater than Max, no value is contained.
            return Min.CompareTo(value) <= 0 && Max.CompareTo(value) >= 0;
        }

        /// <summary>
        /// Creates a range from the specified values.
        /// </summary>
        /// <param name="value1">One of the range bounds.</param>
        /// <param name="value2">The other range bound.</param>
        /// <returns>A range instance where one of the values is the minimum, and the other is the maximum.</returns>
        public static Range<T> FromValues(T value1, T value2)
        {
            Range<T> result;
            // Bounds are swapped so that Min is never greater than Max. For example,
            // FromValues(10, 3) gives Min 3 and Max 10. Equal values are kept in the order given.
            if (value2.CompareTo(value1) < 0)
            {
                result = new Range<T> { Min = value2, Max = value1 };
            }
            else
            {
                result = new Range<T> { Min = value1, Max = value2 };
            }

            return result;
        }
    }
}
