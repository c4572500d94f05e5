// Stand-in for the device library's configuration serializer: a channel's or device's configuration is one JSON
// object whose members are the feature sections (feature name -> settings object).
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VMSManagedDevices.Serialization
{
    public class ConfigSerializer
    {
        public static ConfigSerializer Default { get; } = new ConfigSerializer();

        public string Serialize(IDictionary<string, object> configuration)
        {
            return JsonConvert.SerializeObject(configuration);
        }

        /// <summary>
        /// All sections of data by feature name; empty data gives an empty map when emptyIfNone, else null.
        /// </summary>
        public Dictionary<string, object> Deserialize(string data, bool emptyIfNone)
        {
            var root = Parse(data);
            if (root == null)
                return emptyIfNone ? new Dictionary<string, object>() : null;
            var result = new Dictionary<string, object>();
            foreach (var property in root.Properties())
                result[property.Name] = property.Value;
            return result;
        }

        /// <summary>
        /// The section stored under key, or default when the data is empty or has no such section.
        /// </summary>
        public T GetElement<T>(string data, string key)
        {
            var root = Parse(data);
            var token = root?[key];
            if (token == null || token.Type == JTokenType.Null)
                return default(T);
            return token.ToObject<T>();
        }

        public bool ContainsElement(string data, string key)
        {
            return Parse(data)?[key] != null;
        }

        /// <summary>
        /// Stores value under key in data (adding or replacing the section); false when data is not a JSON object.
        /// </summary>
        public bool TrySetElement(ref string data, string key, object value)
        {
            JObject root;
            try
            {
                root = Parse(data) ?? new JObject();
            }
            catch (JsonException)
            {
                return false;
            }
            root[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
            data = root.ToString(Formatting.None);
            return true;
        }

        private static JObject Parse(string data)
        {
            return string.IsNullOrWhiteSpace(data) ? null : JObject.Parse(data);
        }
    }
}
