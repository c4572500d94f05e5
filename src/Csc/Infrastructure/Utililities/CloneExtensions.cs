using Newtonsoft.Json;

namespace Csc.Infrastructure.Utililities
{
    public static class CloneExtensions
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            TypeNameHandling = TypeNameHandling.Auto
        };

        /// <summary>
        /// A copy of <paramref name="value"/> sharing nothing with it (made by writing it to JSON
        /// and reading it back, so only what serializes is copied); null gives null.
        /// </summary>
        public static T DeepClone<T>(this T value)
        {
            if (value == null)
            {
                return default(T);
            }

            var json = JsonConvert.SerializeObject(value, typeof(T), Settings);
            return (T)JsonConvert.DeserializeObject(json, value.GetType(), Settings);
        }
    }
}
