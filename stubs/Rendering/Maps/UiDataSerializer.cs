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
            Converters = { new SharpDxColorConverter() },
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

        /// <summary>
        /// Direct2D colors are stored as their ARGB value.
        /// </summary>
        private sealed class SharpDxColorConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                var type = Nullable.GetUnderlyingType(objectType) ?? objectType;
                return type == typeof(SharpDX.Color) || type == typeof(SharpDX.Color4);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                var color = value is SharpDX.Color4 color4 ? (SharpDX.Color)color4 : (SharpDX.Color)value;
                writer.WriteValue(color.ToBgra());
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null)
                    return null;
                var color = SharpDX.Color.FromBgra(Convert.ToInt32(reader.Value));
                var type = Nullable.GetUnderlyingType(objectType) ?? objectType;
                return type == typeof(SharpDX.Color4) ? (object)color.ToColor4() : color;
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
