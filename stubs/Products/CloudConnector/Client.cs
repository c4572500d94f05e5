// Stand-in for the cloud connector client a console uses to reach servers through the cloud. A client token is
// base64 text of UTF-8 JSON naming the token ({"Name": "...", "Key": "..."}); the client reads and checks it locally.
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json.Linq;

namespace CloudConnectorClient
{
    public class Client
    {
        public string ClientToken { get; private set; }

        public string ClientTokenName { get; private set; }

        /// <summary>
        /// Takes a client token; throws FormatException when it is not one.
        /// </summary>
        public void SetClientToken(string token)
        {
            ClientTokenName = ReadName(token) ?? throw new FormatException("Not a client token.");
            ClientToken = token;
        }

        /// <summary>
        /// True when token is a client token: base64 JSON with a non-empty name and key.
        /// </summary>
        public static bool ValidateToken(string token)
        {
            return ReadName(token) != null;
        }

        /// <summary>
        /// The servers registered for the client token; the stand-in reaches no cloud service, so this always fails
        /// with CloudServiceUnreachableException.
        /// </summary>
        public List<ServerData> GetServers()
        {
            if (ClientToken == null)
            {
                throw new InvalidOperationException("No client token is set.");
            }

            throw new CloudConnectorAdministration.CloudServiceUnreachableException(null);
        }

        private static string ReadName(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
                return null;
            try
            {
                var json = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(token.Trim())));
                var name = (string)json["Name"];
                var key = (string)json["Key"];
                return string.IsNullOrWhiteSpace(name) || string.IsNullOrWhiteSpace(key) ? null : name;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
