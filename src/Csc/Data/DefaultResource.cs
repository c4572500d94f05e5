using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// A resource that is no server object: the choice offered beside the real ones (for instance
    /// "None" with id 0), of a given object type and resource type.
    /// </summary>
    public class DefaultResource : Resource, ICsObjectSurrogate
    {
        private readonly CSObjectTypes _objectType;

        public DefaultResource(CSObjectTypes objectType, ResourceType type, string title, int id = 0)
        {
            _objectType = objectType;
            Type = type;
            Title = title;
            Id = id;
        }

        public override CSObjectTypes ObjectType => _objectType;

        public bool IsDefault => true;

        public bool ShowIcon => false;
    }
}
