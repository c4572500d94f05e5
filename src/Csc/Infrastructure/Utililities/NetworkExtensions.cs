using System;
using System.Net;

namespace Csc.Infrastructure.Utililities
{
    public static class NetworkExtensions
    {
        /// <summary>
        /// The address <paramref name="count"/> steps after <paramref name="address"/> (before it
        /// for a negative count), carrying into the higher bytes; wraps around past the last
        /// address.
        /// </summary>
        public static IPAddress Increment(this IPAddress address, int count)
        {
            var bytes = address.GetAddressBytes();
            long carry = count;
            for (int i = bytes.Length - 1; i >= 0 && carry != 0; i--)
            {
                var sum = bytes[i] + carry;
                var value = (int)(((sum % 256) + 256) % 256);
                carry = (sum - value) / 256;
                bytes[i] = (byte)value;
            }

            return address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6
                ? new IPAddress(bytes, address.ScopeId)
                : new IPAddress(bytes);
        }
    }
}
