using System;
using Newtonsoft.Json;

namespace Csc.Infrastructure.Serialization
{
    /// <summary>
    /// JSON reading and writing of configuration objects, and deep copies made through JSON.
    /// </summary>
    public static class JsonHelper
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            TypeNameHandling = TypeNameHandling.Auto
        };

        public static string Serialize(this object value)
        {
            return JsonConvert.SerializeObject(value, Settings);
        }

        public static T Deserialize<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json, Settings);
        }

        /// <summary>
        /// Reads the JSON; false (and default) when it is empty or cannot be read.
        /// </summary>
        public static bool TryDeserialize<T>(string json, out T value)
        {
            value = default(T);
            if (string.IsNullOrWhiteSpace(json))
            {
                return false;
            }

            try
            {
                value = Deserialize<T>(json);
                return value != null;
            }
            catch (JsonException)
            {
                return false;
            }
        }

        /// <summary>
        /// A deep copy made by writing the object to JSON and reading it back.
        /// </summary>
        public static T CloneBySerialization<T>(this T value)
        {
            if (value == null)
            {
                return default(T);
            }

            return (T)JsonConvert.DeserializeObject(Serialize(value), value.GetType(), Settings);
        }
    }
}
