// Stand-in for the device library's JSON serializer of its requests and replies.
using Newtonsoft.Json;

namespace VMSManagedDevices.Serialization
{
    public class Serializer
    {
        public static Serializer Default { get; } = new Serializer();

        public string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
