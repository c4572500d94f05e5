// Stand-in for the video management server's client connection: reaches the in-process server (LocalServer) for
// loopback hosts and logs users in. See LocalServer.cs for the whole API.

using System;
using System.Collections.Generic;
using System.Linq;
using Clt;
using Clt.TwoFactorAuthentication;

namespace CentralServer
{
    public class ServerClient
    {
        private readonly LocalServer _server;
        private bool _closed;
        private string _user;

        private ServerClient(LocalServer server, string host)
        {
            _server = server;
            Host = host;
        }

        /// <summary>
        /// Raised when the server is lost.
        /// </summary>
        public event EventHandler Disconnected;

        public string Host { get; }

        public bool IsClosed => _closed;

        /// <summary>
        /// Reaches the server on the host: Succeeded with a client for a loopback host, else ServerNotAvailable.
        /// </summary>
        public static ServerErrorCode Connect(string host, out ServerClient client)
        {
            client = null;
            if (!LocalServer.IsServedHost(host))
            {
                return ServerErrorCode.ServerNotAvailable;
            }

            client = new ServerClient(LocalServer.Instance, host);
            return ServerErrorCode.Succeeded;
        }

        /// <summary>
        /// Logs the user in: Succeeded with an admin session; AccessDenied for a wrong user or password;
        /// InvalidPassword while the user must change the password (ChangeUserPassword, then log in again);
        /// InvalidLicense while the server holds no licence.
        /// </summary>
        public ServerErrorCode Login(string user, string password, string twoFactorAuthToken, out AdminSession adminSession)
        {
            adminSession = null;
            ThrowIfClosed();
            _user = user;
            var result = _server.CheckLogin(user, password, out var userId);
            if (result == ServerErrorCode.Succeeded)
            {
                adminSession = new AdminSession(_server, userId);
            }

            return result;
        }

        /// <summary>
        /// The external (OAuth2) login providers configured on the server.
        /// </summary>
        public List<VMS.OAuth2ClientAuthData> GetOAuth2Clients(string callbackUrl)
        {
            ThrowIfClosed();
            var list = new List<VMS.OAuth2ClientAuthData>();
            foreach (var provider in _server.GetObjects<OAuth2AuthProvider>())
            {
                if (provider.IsEnabled)
                {
                    list.Add(new VMS.OAuth2ClientAuthData
                    {
                        ProviderId = provider.Id,
                        ProviderName = provider.Title,
                        AuthUrl = provider.AuthUrl + (provider.AuthUrl?.Contains("?") == true ? "&" : "?") + "redirect_uri=" + Uri.EscapeDataString(callbackUrl ?? string.Empty)
                    });
                }
            }

            return list;
        }

        /// <summary>
        /// Turns the answer of an external login provider into server credentials. The stand-in contacts no
        /// provider, so no answer is accepted: access denied.
        /// </summary>
        public int RequestCredentialsFromOAuth2AuthData(IDictionary<string, string> authData, string securityToken, out Credentials credentials)
        {
            ThrowIfClosed();
            credentials = null;
            return unchecked((int)ServerErrorCode.AccessDenied);
        }

        /// <summary>
        /// The console package the server offers for upgrade; the stand-in offers none (null).
        /// </summary>
        public ClientUpgradeData GetClientUpgradeData()
        {
            ThrowIfClosed();
            return null;
        }

        /// <summary>
        /// The password rules of the server for the user last given to <see cref="Login"/>: the stand-in has no
        /// length or character rules configured; whether the user may change their password comes from the account.
        /// </summary>
        public UserPasswordPolicies GetUserPasswordPolicies()
        {
            ThrowIfClosed();
            var account = _server.GetObjects<User>().FirstOrDefault(x => string.Equals(x.Title, _user, StringComparison.OrdinalIgnoreCase));
            return new UserPasswordPolicies
            {
                UserCannotChangePassword = account != null && account.Flags.HasFlag(UserFlags.CannotChangePassword)
            };
        }

        /// <summary>
        /// Changes the password of the user last given to <see cref="Login"/>; throws a CSException (access
        /// denied) when the old password is wrong.
        /// </summary>
        public void ChangeUserPassword(string oldPassword, string newPassword)
        {
            ThrowIfClosed();
            var result = _server.ChangePassword(_user, oldPassword, newPassword);
            if (result != ServerErrorCode.Succeeded)
            {
                throw new CSException(result);
            }
        }

        /// <summary>
        /// The ways the user can receive a two-factor code; the stand-in sends no codes, so there are none.
        /// </summary>
        public List<NotificationMethod> GetTwoFactorAuthenticationNotificationMethods()
        {
            ThrowIfClosed();
            return new List<NotificationMethod>();
        }

        /// <summary>
        /// Asks the server to send a two-factor code; the stand-in sends none: NotConfigured.
        /// </summary>
        public SendCodeResponse RequestToSendTwoFactorAuthenticationCode(NotificationMethod notificationMethod, bool isTemporary)
        {
            ThrowIfClosed();
            return new SendCodeResponse { ErrorCode = unchecked((int)ServerErrorCode.NotConfigured) };
        }

        /// <summary>
        /// Checks a two-factor code; no code was sent by the stand-in, so none is right: access denied.
        /// </summary>
        public int ConfirmTwoFactorAuthenticationCode(string authToken, string code)
        {
            ThrowIfClosed();
            return unchecked((int)ServerErrorCode.AccessDenied);
        }

        /// <summary>
        /// The .NET Framework versions of the server's computer. The server runs in the console's process, so it has
        /// the framework the process runs on (this build targets 4.8).
        /// </summary>
        public NetVersionData GetNetVersions()
        {
            ThrowIfClosed();
            var data = new NetVersionData();
            // the process names its target framework when its configuration does; this build runs on 4.x only for 4.8
            var target = AppDomain.CurrentDomain.SetupInformation.TargetFrameworkName;
            var marker = "Version=v";
            var index = target?.IndexOf(marker, StringComparison.Ordinal) ?? -1;
            var has48 = index >= 0
                ? System.Version.TryParse(target.Substring(index + marker.Length), out var version) && version >= new System.Version(4, 8)
                : Environment.Version.Major >= 4;
            if (has48)
            {
                data.InstalledVersions.Add(NetVersionData.Version.NET_4_8_0);
            }

            return data;
        }

        public void Close()
        {
            _closed = true;
        }

        private void ThrowIfClosed()
        {
            if (_closed)
            {
                throw new CSException(ServerErrorCode.ServerNotAvailable);
            }
        }
    }
}
