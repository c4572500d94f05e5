using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// A changeable map of one type.
    /// </summary>
    public interface IEntityMap : IReadOnlyEntityMap
    {
        /// <summary>
        /// Builds the lookups by title so that name checks over many objects stay fast.
        /// </summary>
        void CreateIndices();

        /// <summary>
        /// Rebuilds the lookups after objects were changed in place.
        /// </summary>
        void RecreateIndices();

        /// <summary>
        /// Adds the object under the id, or replaces the one there.
        /// </summary>
        void AddObject(int id, object item);

        /// <summary>
        /// Replaces the map's objects of the kind with those of the result.
        /// </summary>
        void Update(CSObjectTypes objectType, ObjectResult result);

        bool Remove(int id);

        void Clear();

        IEntityMap DeepCopy();

        /// <summary>
        /// A map of its own holding the same objects.
        /// </summary>
        IEntityMap Copy();
    }
}
