// Stand-in for the database service's JSON serializer of its requests and replies.
using Newtonsoft.Json;

namespace VMSManagedDatabases.Serialization
{
    public static class Serializer
    {
        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
