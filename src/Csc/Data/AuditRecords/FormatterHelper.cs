/*
 * Lets subclasses change how audit values are turned into text: callers go through
 * IFormatterHelper, whose explicit members forward to the protected virtual methods, and each
 * default returns the value's ToString, or null for a null value.
 */
using System;

namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// Base of the audit formatter helpers: by default each value is shown as it is.
    /// </summary>
    public abstract class FormatterHelper : IFormatterHelper
    {
        string IFormatterHelper.FormatObjectId(object value, Type type)
        {
            return FormatObjectId(value, type);
        }

        string IFormatterHelper.FormatObjectType(object value)
        {
            return FormatObjectType(value);
        }

        string IFormatterHelper.FormatResourceId(object value)
        {
            return FormatResourceId(value);
        }

        /// <summary>
        /// Subclasses override these protected methods rather than the interface members; the Type
        /// argument travels along with the id.
        /// </summary>
        protected virtual string FormatObjectId(object value, Type type)
        {
            return value?.ToString();
        }

        protected virtual string FormatObjectType(object value)
        {
            return value?.ToString();
        }

        protected virtual string FormatResourceId(object value)
        {
            return value?.ToString();
        }
    }
}
