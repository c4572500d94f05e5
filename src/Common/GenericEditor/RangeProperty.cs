using System;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    /// <summary>
    /// Represents a value constrained to a numeric range (integer, duration, file size...)
    /// </summary>
    public class RangeProperty : Property
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public RangeProperty(object @default) : base(@default)
        {
        }

        /// <summary>
        /// Maximum value.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public IConvertible Max { get; set; }

        /// <summary>
        /// Minimum value.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public IConvertible Min { get; set; }
    }
}
