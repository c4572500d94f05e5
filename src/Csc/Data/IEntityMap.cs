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

        void AddOrUpdate(int id, object item);

        bool Remove(int id);

        void Clear();

        IEntityMap DeepCopy();
    }
}
