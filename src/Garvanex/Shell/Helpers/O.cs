using System;
using System.Collections.Generic;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Helpers
{
    /// <summary>
    /// Represents optional value of type T.
    /// </summary>
    /// <typeparam name="T">A generic parameter.</typeparam>
    public class O<T>
    {
        /// <summary>
        /// With no argument the value is default(T), null for reference types.
        /// </summary>
        public O(T value = default(T))
        {
            this.Value = value;
        }

        /// <summary>
        /// Gets value.
        /// </summary>
        public T Value { get; }

        /// <summary>
        /// Overrides Object.Equals.
        /// </summary>
        /// <param name="obj">An object to compare.</param>
        /// <returns>True if equals, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // A non-O<T> or null object becomes null here and compares unequal.
            return this.Equals(obj as O<T>);
        }
        /// <summary>
        /// Performs comparison with specified instance.
        /// </summary>
        /// <param name="other">An object to compare.</param>
        /// <returns>True if equals, false otherwise.</returns>
        public bool Equals(O<T> other)
        {
            // Two instances are equal when their values are equal by the default comparer; two
            // null values count as equal.
            return other != null && EqualityComparer<T>.Default.Equals(this.Value, other.Value);
        }

        /// <summary>
        /// Calculates instances hashcode.
        /// </summary>
        /// <returns>The hash code of the value.</returns>
        public override int GetHashCode()
        {
            // Consistent with Equals: the hash depends only on the value.
            return EqualityComparer<T>.Default.GetHashCode(this.Value);
        }
    }
}
