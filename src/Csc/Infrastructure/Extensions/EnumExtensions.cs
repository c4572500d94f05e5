using System;

namespace Csc.Infrastructure.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// True when the value has at least one of the flags set.
        /// </summary>
        public static bool HasAnyFlag(this Enum value, Enum flags)
        {
            if (value == null || flags == null)
            {
                return false;
            }

            return (ToBits(value) & ToBits(flags)) != 0;
        }

        /// <summary>
        /// The value with the flag's bits set (value true) or cleared (false); the other bits are kept.
        /// </summary>
        public static T SetFlag<T>(this T value, T flag, bool set) where T : struct, IConvertible
        {
            var bits = ToBits((Enum)(object)value);
            var flagBits = ToBits((Enum)(object)flag);
            bits = set ? bits | flagBits : bits & ~flagBits;
            return (T)Enum.ToObject(typeof(T), bits);
        }

        private static ulong ToBits(Enum value)
        {
            switch (value.GetTypeCode())
            {
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                    return unchecked((ulong)Convert.ToInt64(value));
                default:
                    return Convert.ToUInt64(value);
            }
        }
    }
}
