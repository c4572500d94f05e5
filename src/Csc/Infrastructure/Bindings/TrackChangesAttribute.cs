using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Marks a view-model property whose value is compared with the value it had at the last
    /// ResetChanges; a difference makes the view model changed (see ChangeableViewModel).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public sealed class TrackChangesAttribute : Attribute
    {
        public TrackChangesAttribute()
            : this(TrackChangesDetectionOptions.Default)
        {
        }

        public TrackChangesAttribute(TrackChangesDetectionOptions options)
        {
            Options = options;
            ReadOnRegistration = true;
        }

        /// <summary>
        /// Compares with an IEqualityComparer (or System.Collections.IEqualityComparer) of this type,
        /// made with its parameterless constructor.
        /// </summary>
        public TrackChangesAttribute(Type equalityComparerType)
            : this(TrackChangesDetectionOptions.Default)
        {
            EqualityComparerType = equalityComparerType;
        }

        public TrackChangesDetectionOptions Options { get; private set; }

        /// <summary>
        /// The same as <see cref="Options"/>, settable as a named argument.
        /// </summary>
        public TrackChangesDetectionOptions DetectionOptions
        {
            get { return Options; }
            set { Options = value; }
        }

        public Type EqualityComparerType { get; }

        /// <summary>
        /// When false, the property's value is first taken as the original value at the first
        /// ResetChanges instead of when tracking starts.
        /// </summary>
        public bool ReadOnRegistration { get; set; }

        /// <summary>
        /// When set, the original value before the first ResetChanges.
        /// </summary>
        public object DefaultValue { get; set; }
    }
}
