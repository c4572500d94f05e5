// Stand-in for the video management server's ObjectRequestEx: what to read – objects of the given types, the given
// resources (with their objects of the given types), or the dependencies of the given resources.

using System.Collections.Generic;

namespace CentralServer
{
    public class ObjectRequestEx
    {
        public enum Type
        {
            Objects,
            Dependencies,
        }

        public ObjectRequestEx()
        {
        }

        public ObjectRequestEx(DatabaseType databaseType)
        {
            DatabaseType = databaseType;
        }

        public Type RequestType { get; set; }

        /// <summary>
        /// A query of the database instead of a list of object kinds.
        /// </summary>
        public GetRequest Get { get; set; }

        public DatabaseType DatabaseType { get; set; }

        public List<CSObjectTypes> ObjectTypes { get; set; } = new List<CSObjectTypes>();

        public List<IResource> Resources { get; set; } = new List<IResource>();

        public void RequestObjectType(CSObjectTypes objectType)
        {
            if (!ObjectTypes.Contains(objectType))
            {
                ObjectTypes.Add(objectType);
            }
        }
    }
}
