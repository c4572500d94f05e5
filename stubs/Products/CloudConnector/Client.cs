// Stand-in for the cloud connector client a console uses to reach servers through the cloud. A client token is
// base64 text of UTF-8 JSON naming the token ({"Name": "...", "Key": "..."}); the client reads and checks it locally.
// The servers registered for it come from the in-process cloud service (CloudService), and the cloud's relay reaches
// the one server this process serves (LocalServer).
using System;
using System.Collections.Generic;
using System.Linq;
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
        /// The servers registered for the client token, each with when it was last seen: the server this process
        /// serves is seen now. A token the cloud service did not issue is refused with UnauthorizedAccessException.
        /// </summary>
        public List<ServerData> GetServers()
        {
            if (ClientToken == null)
            {
                throw new InvalidOperationException("No client token is set.");
            }

            var servers = CloudConnectorAdministration.CloudService.GetServers(ClientToken);
            foreach (var server in servers.Where(x => IsServed(x.ServerId)))
            {
                server.TimeStamp = DateTime.UtcNow;
            }

            return servers;
        }

        /// <summary>
        /// Reaches a server registered for the client token through the cloud's relay, which leads to the server this
        /// process serves; any other server is not available.
        /// </summary>
        public CentralServer.ServerErrorCode Connect(string serverId, out CentralServer.ServerClient client)
        {
            client = null;
            return GetServers().Any(x => x.ServerId?.ToString() == serverId) && IsServed(serverId)
                ? CentralServer.ServerClient.Connect("localhost", out client)
                : CentralServer.ServerErrorCode.ServerNotAvailable;
        }

        private static bool IsServed(object serverId)
        {
            return CentralServer.LocalServer.Instance.GetObjects<CentralServer.Server>().Any(x => x.Key != null && x.Key == serverId?.ToString());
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
