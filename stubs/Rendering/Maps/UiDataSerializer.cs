// Stand-in for the map library's storage of an item's layout in its server item's UIData: the item's own
// (library-declared) settable properties as JSON.
using System;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Csc.D2D.Maps
{
    public static class UiDataSerializer
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new LibraryPropertiesResolver(),
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            NullValueHandling = NullValueHandling.Ignore,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
        };

        public static string Serialize(object item)
        {
            return JsonConvert.SerializeObject(item, Settings);
        }

        /// <summary>
        /// Reads stored layout onto item; text that is not such JSON leaves item as it was.
        /// </summary>
        public static void Populate(object item, string uiData)
        {
            if (string.IsNullOrWhiteSpace(uiData))
                return;
            try
            {
                JsonConvert.PopulateObject(uiData, item, Settings);
            }
            catch (JsonException)
            {
            }
        }

        private sealed class LibraryPropertiesResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                var declaring = member.DeclaringType?.Namespace ?? string.Empty;
                var type = property.PropertyType;
                property.ShouldSerialize = _ => declaring.StartsWith("Csc.D2D", StringComparison.Ordinal)
                                                && !typeof(ISceneData).IsAssignableFrom(type)
                                                && !typeof(IUiProperties).IsAssignableFrom(type);
                property.ShouldDeserialize = property.ShouldSerialize;
                return property;
            }
        }
    }
}
