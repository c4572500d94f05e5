using System.Collections.Generic;
using CentralServer;
using Newtonsoft.Json;

namespace Csc.Data
{
    /// <summary>
    /// Server objects are equal when their whole content is: the same class and the same values
    /// of every stored property (an edited object and its clone from before the edit differ;
    /// setting a value back makes them equal again). <see cref="CSObjectComparer"/> compares
    /// kind and id only.
    /// </summary>
    public class CsObjectEqualityComparer : IEqualityComparer<ICSObject>
    {
        private static readonly JsonSerializerSettings ContentSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto
        };

        public static readonly CsObjectEqualityComparer Default = new CsObjectEqualityComparer();

        public bool Equals(ICSObject x, ICSObject y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            if (x == null || y == null || x.GetType() != y.GetType() || x.Id != y.Id)
            {
                return false;
            }

            return JsonConvert.SerializeObject(x, ContentSettings) == JsonConvert.SerializeObject(y, ContentSettings);
        }

        public int GetHashCode(ICSObject obj)
        {
            return obj == null ? 0 : ((int)obj.ObjectType * 397) ^ obj.Id;
        }
    }
}
