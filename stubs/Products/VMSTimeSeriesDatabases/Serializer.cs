// Stand-in for the time series database service's JSON serializer of its requests and replies.
using System;
using Newtonsoft.Json;

namespace VMSTimeSeriesDatabases.Serialization
{
    public static class Serializer
    {
        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static string Serialize(object value, Formatting formatting)
        {
            return JsonConvert.SerializeObject(value, formatting);
        }

        public static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static bool TryDeserialize<T>(string json, out T value)
        {
            try
            {
                value = JsonConvert.DeserializeObject<T>(json);
                return value != null;
            }
            catch (Exception)
            {
                value = default(T);
                return false;
            }
        }
    }
}
