// Stand-in for the video management server's object helpers: typed deep copies of configuration objects.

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
    }
}
