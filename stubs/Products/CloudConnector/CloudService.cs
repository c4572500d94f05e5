// Stand-in for the cloud connector service, which these machines can't reach: it runs in the console's process and
// keeps, for as long as the process runs, the sign-ins it gave, the servers registered by each account with their key
// pairs, and each account's client tokens. The administration client, its sessions and the connector client call it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace CloudConnectorAdministration
{
    internal static class CloudService
    {
        private static readonly object Sync = new object();
        private static readonly Dictionary<string, string> Accounts = new Dictionary<string, string>();
        private static readonly List<Registration> Registrations = new List<Registration>();
        private static readonly Dictionary<string, string> ClientTokens = new Dictionary<string, string>();

        /// <summary>
        /// Gives a sign-in's access token for the account (its email).
        /// </summary>
        public static string SignIn(string email)
        {
            lock (Sync)
            {
                var accessToken = NewKey();
                Accounts[accessToken] = email;
                return accessToken;
            }
        }

        /// <summary>
        /// The account of a sign-in's access token; UnauthorizedAccessException for a token the service did not give.
        /// </summary>
        public static string GetAccount(string accessToken)
        {
            lock (Sync)
            {
                return accessToken != null && Accounts.TryGetValue(accessToken, out var email)
                    ? email
                    : throw new UnauthorizedAccessException("The cloud service did not sign this session in.");
            }
        }

        /// <summary>
        /// Registers the server for the account (again, if it was) with a new key pair.
        /// </summary>
        public static ServerToken Register(string account, ServerRegistrationArgs args)
        {
            lock (Sync)
            {
                var serverId = args?.ServerId?.ToString() ?? throw new ArgumentException("The server has no id.", nameof(args));
                Registrations.RemoveAll(x => x.ServerId == serverId);
                var token = new ServerToken { ApiKey = NewKey(), SecretKey = NewKey() };
                Registrations.Add(new Registration { Account = account, ServerId = serverId, ServerName = args.ServerName, Token = token, TimeStamp = DateTime.UtcNow });
                return token;
            }
        }

        /// <summary>
        /// Removes the server's registration with its own key pair; another key pair is refused. A server that is not
        /// registered has nothing to remove.
        /// </summary>
        public static void Remove(ServerRegistrationArgs args, ServerToken serverToken)
        {
            lock (Sync)
            {
                var registration = Registrations.FirstOrDefault(x => x.ServerId == args?.ServerId?.ToString());
                if (registration == null)
                {
                    return;
                }

                if (registration.Token.ApiKey != serverToken?.ApiKey || registration.Token.SecretKey != serverToken?.SecretKey)
                {
                    throw new UnauthorizedAccessException("The server token is not the server's registration.");
                }

                Registrations.Remove(registration);
            }
        }

        /// <summary>
        /// The account's client token of that name, issued the first time it is asked for: base64 text of UTF-8 JSON
        /// naming the token ({"Name": "...", "Key": "..."}).
        /// </summary>
        public static ClientToken GetClientToken(string account, string name)
        {
            lock (Sync)
            {
                var token = ClientTokens.FirstOrDefault(x => x.Value == account && ReadName(x.Key) == name).Key;
                if (token == null)
                {
                    token = Convert.ToBase64String(Encoding.UTF8.GetBytes(new JObject { ["Name"] = name, ["Key"] = NewKey() }.ToString()));
                    ClientTokens[token] = account;
                }

                return new ClientToken { Name = name, Token = token };
            }
        }

        /// <summary>
        /// The servers registered by the account that the client token belongs to, last seen when they registered;
        /// UnauthorizedAccessException for a token the service did not issue.
        /// </summary>
        public static List<CloudConnectorClient.ServerData> GetServers(string clientToken)
        {
            lock (Sync)
            {
                if (clientToken == null || !ClientTokens.TryGetValue(clientToken, out var account))
                {
                    throw new UnauthorizedAccessException("The cloud service did not issue this client token.");
                }

                return Registrations.Where(x => x.Account == account)
                                    .Select(x => new CloudConnectorClient.ServerData { ServerId = x.ServerId, ServerName = x.ServerName, Status = CloudConnectorClient.StatusType.Available, TimeStamp = x.TimeStamp })
                                    .ToList();
            }
        }

        private static string ReadName(string token)
        {
            return (string)JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(token)))["Name"];
        }

        private static string NewKey()
        {
            var bytes = new byte[24];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }

            return Convert.ToBase64String(bytes);
        }

        private class Registration
        {
            public string Account { get; set; }
            public string ServerId { get; set; }
            public string ServerName { get; set; }
            public ServerToken Token { get; set; }
            public DateTime TimeStamp { get; set; }
        }
    }
}
