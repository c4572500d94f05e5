using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Infrastructure.Exceptions;

namespace Csc.Data
{
    /// <summary>
    /// A connection of the console to one server. Connect starts connecting in the background: the
    /// state goes Connecting, Connected, then Authorized once the user is logged in (or
    /// ReadyForCredentials when the credentials come from an external authorization). A failed step
    /// leaves its code in Result, which Disconnect keeps so that the caller can still explain it.
    /// </summary>
    public class CscConnection : IDisposable
    {
        private readonly object _sync = new object();
        private readonly List<Waiter> _waiters = new List<Waiter>();
        private ServerSession _session = new ServerSession(ConnectionState.Disconnected, ServerErrorCode.Succeeded, null, null);
        private bool _isBusy;
        private int _attempt;
        private int _refCount;
        private bool _disposed;
        private Task _events = Task.CompletedTask;

        public CscConnection()
        {
            DataManager = new DataManager(this);
        }

        public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        public string Host { get; set; }

        public string User { get; set; }

        public string Password { get; set; }

        public string CloudAccessToken { get; set; }

        public string ServerUid { get; set; }

        public bool IsCloudConnection { get; set; }

        public VMS.CloudConnectionMode CloudConnectionMode { get; set; }

        public int ReverseConnectionPort { get; set; }

        public int ReverseConnectionExternalPort { get; set; }

        public string TwoFactorAuthToken { get; set; }

        /// <summary>
        /// Log in with User and Password right after connecting; when false the connection stops at
        /// ReadyForCredentials.
        /// </summary>
        public bool AutoAuthorize { get; set; } = true;

        /// <summary>
        /// Connect again when an established connection is lost.
        /// </summary>
        public bool AutoReconnect { get; set; }

        /// <summary>
        /// The host the connection last reached.
        /// </summary>
        public string ConnectedHost { get; private set; }

        public ConnectionState ConnectionState => _session.ConnectionState;

        /// <summary>
        /// The server's answer to the last connect or login.
        /// </summary>
        public ServerErrorCode Result => _session.Result;

        public bool IsConnected => _session.IsConnected;

        public DataManager DataManager { get; }

        /// <summary>
        /// The version of the server while connected, else null. The server runs in the console's
        /// process, so its version is that of its own assembly.
        /// </summary>
        public ServerVersionInfo ServerVersionInfo => IsConnected ? new ServerVersionInfo(typeof(ServerClient).Assembly.GetName().Version) : null;

        public static CscConnection CreateConnection(ConnectionArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException(nameof(args));
            }

            return new CscConnection
            {
                Host = args.Host,
                User = args.Username,
                Password = args.Password,
                ServerUid = args.ServerUid,
                AutoReconnect = args.AutoReconnect,
                IsCloudConnection = args.IsCloudConnection,
                CloudAccessToken = args.CloudAccessToken,
                CloudConnectionMode = args.CloudConnectionMode,
                ReverseConnectionPort = args.CloudReverseConnectionPort,
                ReverseConnectionExternalPort = args.CloudReverseConnectionExternalPort,
                TwoFactorAuthToken = args.TwoFactorAuthToken
            };
        }

        public static Task<CscConnection> CreateConnectionAsync(ConnectionArgs args)
        {
            return Task.FromResult(CreateConnection(args));
        }

        /// <summary>
        /// A new connection, not yet connected.
        /// </summary>
        public static Task<CscConnection> CreateConnectionAsync(string host, string user, string password, string serverUid, bool autoReconnect)
        {
            return CreateConnectionAsync(new ConnectionArgs
            {
                Host = host,
                Username = user,
                Password = password,
                ServerUid = serverUid,
                AutoReconnect = autoReconnect
            });
        }

        public ConnectionArgs GetConnectionArgs()
        {
            return new ConnectionArgs
            {
                Host = Host,
                Username = User,
                Password = Password,
                ServerUid = ServerUid,
                AutoReconnect = AutoReconnect,
                IsCloudConnection = IsCloudConnection,
                CloudAccessToken = CloudAccessToken,
                CloudConnectionMode = CloudConnectionMode,
                CloudReverseConnectionPort = ReverseConnectionPort,
                CloudReverseConnectionExternalPort = ReverseConnectionExternalPort,
                TwoFactorAuthToken = TwoFactorAuthToken
            };
        }

        public ServerSession GetCurrentSession()
        {
            return _session;
        }

        /// <summary>
        /// Starts connecting unless the connection is connected or connecting already.
        /// </summary>
        public void Connect()
        {
            int attempt;
            lock (_sync)
            {
                ThrowIfDisposed();
                if (_isBusy || _session.ConnectionState != ConnectionState.Disconnected)
                {
                    return;
                }

                _isBusy = true;
                attempt = ++_attempt;
                SetSession(new ServerSession(ConnectionState.Connecting, ServerErrorCode.Succeeded, null, null));
            }

            var host = Host;
            var user = User;
            var password = Password;
            var twoFactorAuthToken = TwoFactorAuthToken;
            var cloudAccessToken = IsCloudConnection ? CloudAccessToken : null;
            var serverUid = ServerUid;
            var autoAuthorize = AutoAuthorize;
            Task.Run(() => RunConnect(attempt, host, user, password, twoFactorAuthToken, cloudAccessToken, serverUid, autoAuthorize));
        }

        /// <summary>
        /// Ends the connection (and any attempt under way); Result keeps the last answer.
        /// </summary>
        public void Disconnect()
        {
            ServerSession old;
            lock (_sync)
            {
                _attempt++;
                _isBusy = false;
                old = _session;
                if (old.ConnectionState == ConnectionState.Disconnected)
                {
                    ReleaseWaiters();
                    return;
                }

                SetSession(new ServerSession(ConnectionState.Disconnected, old.Result, null, null));
            }

            old.AdminSession?.Close();
            CloseClient(old.Client);
        }

        /// <summary>
        /// Gives up a connection attempt under way: the same as Disconnect.
        /// </summary>
        public void Abort()
        {
            Disconnect();
        }

        /// <summary>
        /// Waits until the connection reaches <paramref name="state"/> (or a later one), or until the
        /// attempt under way has ended without reaching it; returns what the connection holds then.
        /// </summary>
        public Task<ServerSession> WaitConnectionAsync(ConnectionState state)
        {
            return AddWaiter(session => session.ConnectionState >= state || !_isBusy, CancellationToken.None);
        }

        /// <summary>
        /// Waits until the connection is in exactly <paramref name="state"/>.
        /// </summary>
        public Task<ServerSession> WaitConnectionStateAsync(ConnectionState state)
        {
            return AddWaiter(session => session.ConnectionState == state, CancellationToken.None);
        }

        /// <summary>
        /// Waits until no attempt is under way and returns the session then.
        /// </summary>
        public Task<ServerSession> WaitSessionAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return AddWaiter(session => !_isBusy, cancellationToken);
        }

        /// <summary>
        /// Connects when needed and waits for the login; throws when it fails.
        /// </summary>
        public void EnsureConnection()
        {
            EnsureConnectionAsync().GetAwaiter().GetResult();
        }

        public async Task EnsureConnectionAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            if (_session.ConnectionState == ConnectionState.Authorized)
            {
                return;
            }

            Connect();
            var session = await AddWaiter(x => x.ConnectionState >= ConnectionState.Authorized || !_isBusy, cancellationToken).ConfigureAwait(false);
            if (session.ConnectionState != ConnectionState.Authorized)
            {
                if (session.Result != ServerErrorCode.Succeeded)
                {
                    throw new CscException(CSException.GetErrorMessage(session.Result), new CSException(session.Result));
                }

                throw new CscException(Properties.Resources.CscConnection_Connection_failed);
            }
        }

        /// <summary>
        /// Logs in again over the connected server with the current credentials (and two-factor
        /// token), replacing the admin session.
        /// </summary>
        public Task<ServerSession> RecreateAdminSession()
        {
            ServerSession current;
            int attempt;
            lock (_sync)
            {
                current = _session;
                if (current.Client == null || _isBusy)
                {
                    return Task.FromResult(current);
                }

                _isBusy = true;
                attempt = ++_attempt;
                SetSession(new ServerSession(ConnectionState.Connected, ServerErrorCode.Succeeded, current.Client, null));
            }

            current.AdminSession?.Close();
            var user = User;
            var password = Password;
            var token = TwoFactorAuthToken;
            return Task.Run(() =>
            {
                Login(attempt, current.Client, user, password, token);
                return _session;
            });
        }

        /// <summary>
        /// After the user changed the own password (Password holds the new one): logs in again with
        /// it, so that the session goes on under the new password.
        /// </summary>
        public void UpdatePassword()
        {
            if (_session.ConnectionState == ConnectionState.Authorized)
            {
                RecreateAdminSession();
            }
        }

        /// <summary>
        /// Whether the server runs on this computer: the host is this computer (a loopback address).
        /// </summary>
        public Task<bool> GetIsLocalAsync()
        {
            return Task.Run(() => !IsCloudConnection && IsLoopbackHost(ConnectedHost ?? Host));
        }

        public ClientUpgradeData GetClientUpgradeData()
        {
            return RequireClient().GetClientUpgradeData();
        }

        public List<VMS.OAuth2ClientAuthData> GetOAuth2Clients(string callbackUrl)
        {
            return RequireClient().GetOAuth2Clients(callbackUrl);
        }

        public int RequestCredentialsFromOAuth2AuthData(IDictionary<string, string> authData, string securityToken, out Credentials credentials)
        {
            return RequireClient().RequestCredentialsFromOAuth2AuthData(authData, securityToken, out credentials);
        }

        /// <summary>
        /// Holds the connection until the returned object is disposed.
        /// </summary>
        public IDisposable UseRef()
        {
            AddRef();
            return new Reference(this);
        }

        public void AddRef()
        {
            Interlocked.Increment(ref _refCount);
        }

        /// <summary>
        /// Drops a hold; the last one ends the connection.
        /// </summary>
        public void ReleaseRef()
        {
            if (Interlocked.Decrement(ref _refCount) == 0)
            {
                Disconnect();
            }
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            Disconnect();
            _disposed = true;
        }

        internal void OnServerLost(ServerClient client)
        {
            lock (_sync)
            {
                if (_session.Client != client)
                {
                    return;
                }
            }

            var reconnect = AutoReconnect && !_disposed;
            Disconnect();
            if (reconnect)
            {
                Connect();
            }
        }

        /// <summary>
        /// A cloud connection (a cloud access token) reaches the server picked at login through the cloud connector
        /// client; any other reaches the host.
        /// </summary>
        private void RunConnect(int attempt, string host, string user, string password, string twoFactorAuthToken, string cloudAccessToken, string serverUid, bool autoAuthorize)
        {
            ServerClient client = null;
            ServerErrorCode result;
            try
            {
                if (cloudAccessToken != null)
                {
                    var cloud = new CloudConnectorClient.Client();
                    cloud.SetClientToken(cloudAccessToken);
                    result = cloud.Connect(serverUid, out client);
                }
                else
                {
                    result = ServerClient.Connect(host, out client);
                }
            }
            catch (CSException e)
            {
                result = unchecked((ServerErrorCode)e.ErrorCode);
            }
            catch (Exception)
            {
                result = ServerErrorCode.ServerNotAvailable;
            }

            lock (_sync)
            {
                if (attempt != _attempt)
                {
                    CloseClient(client);
                    return;
                }

                if (result != ServerErrorCode.Succeeded || client == null)
                {
                    _isBusy = false;
                    SetSession(new ServerSession(ConnectionState.Disconnected, result, null, null));
                    return;
                }

                ConnectedHost = client.Host;
                client.Disconnected += (sender, e) => OnServerLost(client);
                if (!autoAuthorize)
                {
                    _isBusy = false;
                    SetSession(new ServerSession(ConnectionState.ReadyForCredentials, ServerErrorCode.Succeeded, client, null));
                    return;
                }

                SetSession(new ServerSession(ConnectionState.Connected, ServerErrorCode.Succeeded, client, null));
            }

            Login(attempt, client, user, password, twoFactorAuthToken);
        }

        private void Login(int attempt, ServerClient client, string user, string password, string twoFactorAuthToken)
        {
            AdminSession adminSession = null;
            ServerErrorCode result;
            try
            {
                result = client.Login(user, password ?? string.Empty, twoFactorAuthToken, out adminSession);
                if (result == ServerErrorCode.Succeeded)
                {
                    // The console runs only against a licensed server: without a valid licence the
                    // login ends here with the server's licence error.
                    result = CheckLicense(adminSession);
                    if (result != ServerErrorCode.Succeeded)
                    {
                        adminSession.Close();
                        adminSession = null;
                    }
                }
            }
            catch (CSException e)
            {
                result = unchecked((ServerErrorCode)e.ErrorCode);
                adminSession = null;
            }

            lock (_sync)
            {
                if (attempt != _attempt)
                {
                    adminSession?.Close();
                    return;
                }

                _isBusy = false;
                SetSession(result == ServerErrorCode.Succeeded && adminSession != null
                    ? new ServerSession(ConnectionState.Authorized, ServerErrorCode.Succeeded, client, adminSession)
                    : new ServerSession(ConnectionState.Connected, result, client, null));
            }
        }

        private static ServerErrorCode CheckLicense(AdminSession adminSession)
        {
            var license = adminSession.GetLicense();
            if (license == null || !license.IsValid)
            {
                return ServerErrorCode.InvalidLicense;
            }

            return ServerErrorCode.Succeeded;
        }

        private static bool IsLoopbackHost(string host)
        {
            if (string.IsNullOrWhiteSpace(host))
            {
                return false;
            }

            host = host.Trim();
            if (host.StartsWith("[", StringComparison.Ordinal))
            {
                var end = host.IndexOf(']');
                host = end < 0 ? host.Substring(1) : host.Substring(1, end - 1);
            }
            else if (host.Count(x => x == ':') == 1)
            {
                host = host.Substring(0, host.IndexOf(':'));
            }

            if (string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            try
            {
                return IPAddress.TryParse(host, out var address)
                    ? IPAddress.IsLoopback(address)
                    : Dns.GetHostAddresses(host).Any(IPAddress.IsLoopback);
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private ServerClient RequireClient()
        {
            var client = _session.Client;
            if (client == null)
            {
                throw new CscException(Properties.Resources.CscConnection_Connection_failed);
            }

            return client;
        }

        private static void CloseClient(ServerClient client)
        {
            try
            {
                client?.Close();
            }
            catch (CSException)
            {
                // the server is gone already
            }
        }

        private void ThrowIfDisposed()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(nameof(CscConnection));
            }
        }

        // Called under _sync.
        private void SetSession(ServerSession session)
        {
            var previous = _session;
            _session = session;
            ReleaseWaiters();
            if (previous.ConnectionState != session.ConnectionState)
            {
                var handler = ConnectionStateChanged;
                if (handler != null)
                {
                    // Raised off the caller's thread, one after another in the order of the changes.
                    var e = new ConnectionStateChangedEventArgs(session.ConnectionState, previous.ConnectionState);
                    _events = _events.ContinueWith(x => handler(this, e), CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Default);
                }
            }
        }

        // Called under _sync.
        private void ReleaseWaiters()
        {
            foreach (var waiter in _waiters.Where(x => x.Condition(_session)).ToList())
            {
                _waiters.Remove(waiter);
                waiter.Completion.TrySetResult(_session);
            }
        }

        private Task<ServerSession> AddWaiter(Func<ServerSession, bool> condition, CancellationToken cancellationToken)
        {
            lock (_sync)
            {
                if (condition(_session))
                {
                    return Task.FromResult(_session);
                }

                var waiter = new Waiter(condition);
                _waiters.Add(waiter);
                if (cancellationToken.CanBeCanceled)
                {
                    cancellationToken.Register(() =>
                    {
                        lock (_sync)
                        {
                            _waiters.Remove(waiter);
                        }

                        waiter.Completion.TrySetCanceled(cancellationToken);
                    });
                }

                return waiter.Completion.Task;
            }
        }

        private sealed class Waiter
        {
            public Waiter(Func<ServerSession, bool> condition)
            {
                Condition = condition;
            }

            public Func<ServerSession, bool> Condition { get; }

            public TaskCompletionSource<ServerSession> Completion { get; } = new TaskCompletionSource<ServerSession>(TaskCreationOptions.RunContinuationsAsynchronously);
        }

        private sealed class Reference : IDisposable
        {
            private CscConnection _connection;

            public Reference(CscConnection connection)
            {
                _connection = connection;
            }

            public void Dispose()
            {
                Interlocked.Exchange(ref _connection, null)?.ReleaseRef();
            }
        }
    }
}
