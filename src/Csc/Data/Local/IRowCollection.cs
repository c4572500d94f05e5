using System.Collections;

namespace Csc.Data.Local
{
    /// <summary>
    /// The rows of one object type of a local data set, without their row type.
    /// </summary>
    public interface IRowCollection : IEnumerable
    {
        int Count { get; }

        /// <summary>
        /// Adds the row; it must be a row of the collection's row type.
        /// </summary>
        void Add(ICsObjectRow row);
    }
}
