// Stand-in for the report service's JSON serializer of report parameters.
using System;
using Newtonsoft.Json;

namespace SystemReports.Serialization
{
    public static class Serializer
    {
        public static string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static bool TryDeserialize<T>(string json, out T value)
        {
            try
            {
                value = string.IsNullOrWhiteSpace(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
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
