using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// What the console reads off any server object.
    /// </summary>
    public static class CsObjectExtensions
    {
        /// <summary>
        /// The resource an object belongs to: a resource itself, a relation's parent; 0 for none.
        /// </summary>
        public static int GetParentResourceId(this ICSObject csObject)
        {
            switch (csObject)
            {
                case IResource resource:
                    return resource.Id;
                case Relation relation:
                    return relation.ParentId;
                default:
                    return 0;
            }
        }
    }
}
