// Stand-in for the video management server's object helpers: typed deep copies of configuration objects and of the
// data they carry.

using Newtonsoft.Json;

namespace CentralServer
{
    public static class CSObjectExtensions
    {
        /// <summary>
        /// A deep copy of the object, of the object's own type.
        /// </summary>
        public static T CloneEx<T>(this T csObject) where T : class, ICSObject
        {
            return (T)csObject?.Clone();
        }

        /// <summary>
        /// A deep copy of any data object, made through its JSON form.
        /// </summary>
        internal static T CloneBySerialization<T>(this T value)
        {
            return value == null ? default(T) : JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
        }
    }
}
