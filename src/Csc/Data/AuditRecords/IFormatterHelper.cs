using System;

namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// Turns the ids in audit entries into names.
    /// </summary>
    public interface IFormatterHelper
    {
        /// <summary>
        /// The name of the object of the type with the id.
        /// </summary>
        string FormatObjectId(object value, Type type);

        /// <summary>
        /// The name of the object type with the code.
        /// </summary>
        string FormatObjectType(object value);

        /// <summary>
        /// The name of the resource with the id.
        /// </summary>
        string FormatResourceId(object value);
    }
}
