// Stand-in for the server side of the client library's two-factor sign-in: issues six-digit codes with an expiry
// for an auth token and confirms them (one use each). Meant for the server stand-in.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace Clt.TwoFactorAuthentication
{
    public class TwoFactorCodeIssuer
    {
        public const int Succeeded = 0;
        public const int InvalidCode = 1;
        public const int CodeExpired = 2;

        private readonly object _sync = new object();
        private readonly Dictionary<string, (string Code, DateTime ExpiresUtc)> _codes = new Dictionary<string, (string, DateTime)>();
        private readonly TimeSpan _lifetime;

        public TwoFactorCodeIssuer(TimeSpan lifetime)
        {
            _lifetime = lifetime;
        }

        /// <summary>
        /// Issues a new code under a new auth token; the code itself goes out through the chosen method and is
        /// returned here only as LastIssuedCode for the sender.
        /// </summary>
        public SendCodeResponse Issue(NotificationMethod method)
        {
            var code = NextCode();
            var response = new SendCodeResponse
            {
                ErrorCode = Succeeded,
                CodeId = Guid.NewGuid().ToString("N"),
                AuthToken = Guid.NewGuid().ToString("N"),
                CodeExpirationTime = _lifetime
            };
            lock (_sync)
            {
                _codes[response.AuthToken] = (code, DateTime.UtcNow + _lifetime);
                LastIssuedCode = code;
            }
            return response;
        }

        public string LastIssuedCode { get; private set; }

        /// <summary>
        /// Succeeded when code is the one issued for authToken and has not expired; a code is used once.
        /// </summary>
        public int Confirm(string authToken, string code)
        {
            lock (_sync)
            {
                if (authToken == null || !_codes.TryGetValue(authToken, out var issued))
                    return InvalidCode;
                if (DateTime.UtcNow > issued.ExpiresUtc)
                {
                    _codes.Remove(authToken);
                    return CodeExpired;
                }
                if (!string.Equals(issued.Code, code?.Trim(), StringComparison.Ordinal))
                    return InvalidCode;
                _codes.Remove(authToken);
                return Succeeded;
            }
        }

        private static string NextCode()
        {
            var bytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            return (BitConverter.ToUInt32(bytes, 0) % 1000000).ToString("D6");
        }
    }
}
