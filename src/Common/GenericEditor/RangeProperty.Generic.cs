using System;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    /// <summary>
    /// Represents a value constrained to a numeric range (integer, duration, file size...)
    /// </summary>
    /// <typeparam name="T">The value type.</typeparam>
    public class RangeProperty<T> : RangeProperty
        where T : IComparable<T>
    {
        private Type _valueType;

        /// <summary>
        /// Constructor
        /// </summary>
        public RangeProperty(object @default) : base(@default)
        {

        }

        /// <summary>
        /// A property whose default is the type's default value.
        /// </summary>
        public RangeProperty() : this(default(T))
        {
        }

        /// <summary>
        /// Maximum value.
        /// </summary>
        public new T Max
        {
            get => (T)base.Max;
            // T must implement IConvertible, or the cast throws an InvalidCastException.
            set => base.Max = (IConvertible)value;
        }

        /// <summary>
        /// Minimum value.
        /// </summary>
        public new T Min
        {
            get => (T)base.Min;
            set => base.Min = (IConvertible)value;
        }

        /// <summary>
        /// Typed property value.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public T ValueT
        {
            get => (T)Value;
            set => Value = value;
        }

        /// <inheritdoc/>
        public override Type ValueType => typeof(T);

        /// <inheritdoc/>
        protected override bool ConvertValue(ref object value)
        {
            // A null or DBNull value falls back to Default and is accepted without a range check.
            if (value == null || value == DBNull.Value)
            {
                value = Default;
                return true;
            }

            // must be IConvertible
            if (!(value is IConvertible convertible))
            {
                // Values that cannot be converted are rejected instead of being coerced.
                throw new ArgumentOutOfRangeException(nameof(value));
            }

            // convert to type
            var typed = (T)convertible.ToType(typeof(T), null);

            // check range
            if (Max.CompareTo(typed) < 0 || Min.CompareTo(typed) > 0)
            {
                // Both bounds are inclusive. With Min 0 and Max 100, the values 0 and 100 pass and
                // 101 throws. Out-of-range values are never clamped.
                throw new ArgumentOutOfRangeException(nameof(value));
            }

            value = typed;
            return true;
        }

        /// <inheritdoc/>
        protected override bool GetHasOptions()
        {
            // Only a range where Max is strictly greater than Min counts as having options. Equal
            // bounds, such as 0 and 0, offer none.
            return !Equals(Min, Max) && Max.CompareTo(Min) > 0;
        }

        /// <inheritdoc/>
        protected override void OnResetOptions()
        {
            base.OnResetOptions();

            // After a reset both bounds are default(T), so GetHasOptions stays false until new
            // bounds are set.
            Min = default(T);
            Max = default(T);
        }
    }
}
