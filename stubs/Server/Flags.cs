// Stand-in for the video management server's Flags<T>: a set of values of an enum kept as one number, value n of the
// enum as bit n (so enums numbered 0, 1, 2… up to 63 fit).

using System;
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    public class Flags<T> where T : struct, Enum
    {
        public Flags(long value)
        {
            Value = value;
        }

        public long Value { get; private set; }

        public bool IsFlagSet(T flag)
        {
            return (Value & Bit(flag)) != 0;
        }

        public void SetFlag(T flag)
        {
            Value |= Bit(flag);
        }

        public void RemoveFlag(T flag)
        {
            Value &= ~Bit(flag);
        }

        /// <summary>
        /// The values of T that are set.
        /// </summary>
        public IEnumerable<T> GetFlags()
        {
            return Enum.GetValues(typeof(T)).Cast<T>().Distinct().Where(IsFlagSet).ToList();
        }

        private static long Bit(T flag)
        {
            var position = Convert.ToInt64(flag);
            if (position < 0 || position > 63)
            {
                throw new ArgumentOutOfRangeException(nameof(flag));
            }

            return 1L << (int)position;
        }
    }
}
