using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// A kind of resource that may hold another kind of resource (a parent type and a child type of
    /// a relation).
    /// </summary>
    public class RelationType
    {
        public RelationType(ResourceType parent, ResourceType child)
        {
            Parent = parent;
            Child = child;
        }

        public ResourceType Parent { get; }

        public ResourceType Child { get; }
    }
}
