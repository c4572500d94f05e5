using System;
using System.Linq;

namespace Csc.Infrastructure.Extensions
{
    public static class AttributeExtensions
    {
        /// <summary>
        /// The attributes of type T on the object's class (inherit: also on its base classes).
        /// </summary>
        public static T[] GetClassAttributes<T>(this object obj, bool inherit) where T : Attribute
        {
            if (obj == null)
            {
                return null;
            }

            return obj.GetType().GetCustomAttributes(typeof(T), inherit).Cast<T>().ToArray();
        }

        /// <summary>
        /// The attributes of type T on the enum value's field.
        /// </summary>
        public static T[] GetEnumAttributes<T>(this Enum value) where T : Attribute
        {
            var field = value?.GetType().GetField(value.ToString());
            return field == null ? new T[0] : field.GetCustomAttributes(typeof(T), false).Cast<T>().ToArray();
        }
    }
}
