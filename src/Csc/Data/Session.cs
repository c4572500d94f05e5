using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// The console's work with one logged-in connection: the cached configuration
    /// (<see cref="DataReader"/>), saves and server calls (<see cref="DataManager"/>), new ids, and what
    /// the login tells about the server, its licence and the user's rights. Connected and Disconnected
    /// follow the connection's login; they are raised on the synchronization context the session was
    /// made on (the console's UI thread).
    /// </summary>
    public class Session : IDisposable
    {
        private static Session _current;
        private readonly Dictionary<CsId, RecordState> _recordStates = new Dictionary<CsId, RecordState>();
        private readonly ISet<Feature> _allowedFeatures = new HashSet<Feature>();
        private readonly ISet<Feature> _disabledFeatures = new HashSet<Feature>();
        private readonly object _sync = new object();
        private readonly SynchronizationContext _synchronizationContext;
        private AdminSession _watchedAdminSession;
        private int _serverId;
        private bool _isActive;
        private bool _isInitialized;
        private bool _disposed;

        public Session(CscConnection connection)
        {
            Connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _synchronizationContext = SynchronizationContext.Current;
            DataManager = connection.DataManager;
            DataReader = new DataReader(DataManager);
            CachingServices = new CachingServices(DataManager);
            IdGenerator = new IdGenerator();
            _isActive = connection.ConnectionState == ConnectionState.Authorized;
            Connection.ConnectionStateChanged += Connection_ConnectionStateChanged;
            WatchAdminSession(connection.GetCurrentSession().AdminSession);
        }

        /// <summary>
        /// Raised when the connection is logged in again after a loss.
        /// </summary>
        public event EventHandler Connected;

        /// <summary>
        /// Raised when the connection's login is lost.
        /// </summary>
        public event EventHandler Disconnected;

        public CscConnection Connection { get; }

        public DataReader DataReader { get; }

        public DataManager DataManager { get; }

        /// <summary>
        /// Reads that remember what they delivered (the audit journal's problems).
        /// </summary>
        public CachingServices CachingServices { get; }

        public IdGenerator IdGenerator { get; }

        /// <summary>
        /// The connection is logged in.
        /// </summary>
        public bool IsActive => _isActive;

        public License License { get; private set; }

        /// <summary>
        /// The server the console is connected to.
        /// </summary>
        public Server Server => DataReader.GetCachedItem<Server>(_serverId);

        /// <summary>
        /// The functions on offer: those of the licence, with the development settings' overrides.
        /// </summary>
        public ICollection<Feature> Features { get; private set; } = new SortedSet<Feature>();

        public ICollection<AdminPermissions> AdminPermissions { get; private set; } = new SortedSet<AdminPermissions>();

        public ICollection<AdminPermissions> AllAdminPermissions { get; } = new SortedSet<AdminPermissions>(Enum.GetValues(typeof(AdminPermissions)).Cast<AdminPermissions>());

        public ICollection<CSObjectTypes> AllowedObjectTypes { get; private set; } = new SortedSet<CSObjectTypes>();

        /// <summary>
        /// The server's permission definitions (which permissions one resource type may hold on another); null when
        /// not loaded.
        /// </summary>
        public IList<ResourcesPermission> ResourcesPermissions { get; private set; }

        /// <summary>
        /// The version of the server the console is connected to.
        /// </summary>
        public ServerVersionInfo ServerVersionInfo => Connection.ServerVersionInfo;

        /// <summary>
        /// For each kind of action, the kinds of resource it may act on: those the server names for it
        /// and those the configured actions of that kind aim at, in the order of the resource types.
        /// </summary>
        public IDictionary<ActionTypes, IList<ResourceType>> ActionTypeMap
        {
            get
            {
                var resources = DataReader.GetCache<Resource>();
                return DataReader.GetCache<CentralServer.Action>().Values
                    .Where(x => resources.ContainsKey(x.TargetId))
                    .Select(x => new { x.ActionType, resources[x.TargetId].Type })
                    .Concat((_actionTargetTypes ?? new Dictionary<ActionTypes, List<ResourceType>>()).SelectMany(x => x.Value.Select(t => new { ActionType = x.Key, Type = t })))
                    .GroupBy(x => x.ActionType)
                    .OrderBy(x => x.Key)
                    .ToDictionary(x => x.Key, x => (IList<ResourceType>)x.Select(a => a.Type).Distinct().OrderBy(t => t).ToList());
            }
        }

        /// <summary>
        /// For each kind of event, the kinds of resource it may come from: those the server names for it and the
        /// sources of the configured events of that kind, keyed in the order of the event types.
        /// </summary>
        public IDictionary<EventTypes, IList<ResourceType>> EventTypeMap
        {
            get
            {
                var resources = DataReader.GetCache<Resource>();
                return DataReader.GetCache<Event>().Values
                    .Where(x => resources.ContainsKey(x.SourceId))
                    .Select(x => new { x.EventType, resources[x.SourceId].Type })
                    .Concat((_eventSourceTypes ?? new Dictionary<EventTypes, List<ResourceType>>()).SelectMany(x => x.Value.Select(t => new { EventType = x.Key, Type = t })))
                    .GroupBy(x => x.EventType)
                    .OrderBy(x => x.Key)
                    .ToDictionary(x => x.Key, x => (IList<ResourceType>)x.Select(e => e.Type).Distinct().OrderBy(t => t).ToList());
            }
        }

        /// <summary>
        /// The pairs of resource kinds (parent, child) that the server lets a relation join; null when it tells none.
        /// </summary>
        public ICollection<RelationType> RelationTypes { get; private set; }

        public bool IsCentralServer => Server != null && Server.IsCentral();

        /// <summary>
        /// The server the console is connected to mirrors a central server.
        /// </summary>
        public bool IsCentralServerMirror => Server != null && Server.HasRole(ServerRoles.Mirror);

        /// <summary>
        /// The logged-in user.
        /// </summary>
        public int UserId { get; private set; }

        /// <summary>
        /// The id of the system: the key of the server the console is connected to.
        /// </summary>
        public string SystemId => Server?.Key;

        /// <summary>
        /// The user sees the system folder (the root of all folders).
        /// </summary>
        public bool IsSystemFolderAccessible => SystemFolderId != 0;

        /// <summary>
        /// Resources may be sorted into folders: the licence offers folders.
        /// </summary>
        public bool IsFoldersAllowed => Features.Contains(Feature.Folders);

        /// <summary>
        /// The folder new resources go to: the system folder when the user sees it, else the first
        /// folder the user is given; 0 when the user has none.
        /// </summary>
        public int DefaultFolderId
        {
            get
            {
                var systemFolderId = SystemFolderId;
                if (systemFolderId != 0)
                {
                    return systemFolderId;
                }

                var relation = DataReader.GetLookupData().GetUserFolderRelationsByUserIdLookup()[UserId].OrderBy(x => x.FolderId).FirstOrDefault();
                return relation?.FolderId ?? 0;
            }
        }

        /// <summary>
        /// The default folder when the user has one, else the first folder the session knows, so that
        /// a new resource gets a folder whenever there is one.
        /// </summary>
        public int SafeDefaultFolderId
        {
            get
            {
                var folderId = DefaultFolderId;
                return folderId != 0 ? folderId : DataReader.GetCache<Folder>().Keys.DefaultIfEmpty().Min();
            }
        }

        /// <summary>
        /// The root folder as far as the cache holds it (a folder without parent); 0 when the user
        /// does not see it.
        /// </summary>
        private int SystemFolderId => DataReader.GetCache<Folder>().Values.Where(x => x.ParentId == 0).Select(x => x.Id).DefaultIfEmpty().Min();

        /// <summary>
        /// Runs a call on the admin session of the session last initialized.
        /// </summary>
        public static Task<TResult> CurrentGetDataAsync<TResult>(Func<AdminSession, TResult> func, CancellationToken cancellationToken = default(CancellationToken))
        {
            return GetCurrent().DataManager.DoAsync(func, cancellationToken);
        }

        /// <summary>
        /// Reads the resources with the ids from the server (by the session last initialized); ids
        /// the server does not know are left out.
        /// </summary>
        public static async Task<ResourcesResult> GetResourcesAsync(IEnumerable<int> ids, CancellationToken cancellationToken = default(CancellationToken))
        {
            var request = new ObjectRequestEx();
            var wanted = new HashSet<int>(ids ?? Enumerable.Empty<int>());
            foreach (var id in wanted)
            {
                request.Resources.Add(new Resource { Id = id });
            }

            if (wanted.Count == 0)
            {
                return new ResourcesResult(new List<Resource>());
            }

            var result = await GetCurrent().DataManager.GetObjectsAsync(request, cancellationToken).ConfigureAwait(false);
            return new ResourcesResult(result.GetCsObjects<Resource>().Where(x => wanted.Contains(x.Id)).GroupBy(x => x.Id).Select(x => x.First()).ToList());
        }

        /// <summary>
        /// Whether the object was made or changed on the server while the session ran.
        /// </summary>
        public RecordState GetObjectRecordState(ICSObject csObject)
        {
            if (csObject == null)
            {
                return RecordState.None;
            }

            lock (_sync)
            {
                return _recordStates.TryGetValue(new CsId(csObject.ObjectType, csObject.Id), out var state) ? state : RecordState.None;
            }
        }

        /// <summary>
        /// The number of channels the licence allows for each model licence. The licence holds one
        /// channel count, so every model licence draws on it; none while the licence is not valid.
        /// </summary>
        public IDictionary<ModelLicenses, int> GetModelLicenses()
        {
            var license = License;
            var count = license != null && license.IsValid ? license.ChannelCount : 0;
            return Enum.GetValues(typeof(ModelLicenses)).Cast<ModelLicenses>().Distinct().ToDictionary(x => x, x => count);
        }

        /// <summary>
        /// The model licence a device of the model takes: the model's own when the session knows
        /// the model, else the basic channel licence.
        /// </summary>
        public ModelLicenses GetDeviceLicenseForModel(int modelId)
        {
            var model = DataReader.GetCachedItem<DeviceModelWrapper>(modelId);
            return model?.GetModelLicenses() ?? ModelLicenses.BasicMultichannel;
        }

        /// <summary>
        /// Whether <paramref name="count"/> more channels of the model licence fit into the licence
        /// beside the channels the server runs already.
        /// </summary>
        public bool CanAddLicense(ModelLicenses license, int count)
        {
            GetModelLicenses().TryGetValue(license, out var licensed);
            var active = DataManager.Do(x => x.GetActiveChannelCount());
            // The licence's one channel count is shared by all model licences.
            var used = active?.Values.Sum() ?? 0;
            return (long)licensed - used >= count;
        }

        /// <summary>
        /// The channels the licence allows beyond the enabled channels the server runs (never less
        /// than 0).
        /// </summary>
        public async Task<int> GetFreeChannelCount(CancellationToken cancellationToken)
        {
            var license = await DataManager.DoAsync(x => x.GetLicense(), cancellationToken).ConfigureAwait(false);
            var active = await DataManager.DoAsync(x => x.GetActiveChannelCount(), cancellationToken).ConfigureAwait(false);
            var licensed = license != null && license.IsValid ? license.ChannelCount : 0;
            return (int)Math.Max(0L, (long)licensed - (active?.Values.Sum() ?? 0));
        }

        /// <summary>
        /// Two-factor authentication is switched on in the server's authentication policy.
        /// </summary>
        public bool GetIs2FaEnabled()
        {
            var policies = DataReader.GetCache<Policies>().Values.FirstOrDefault();
            return policies?.GetAuthServiceConfiguration()?.Enabled ?? false;
        }

        /// <summary>
        /// Adds features to and removes features from those of the licence (development settings).
        /// </summary>
        public void OverrideFeatures(IEnumerable<Feature> allowed, IEnumerable<Feature> disabled)
        {
            _allowedFeatures.Clear();
            _disabledFeatures.Clear();
            foreach (var feature in allowed ?? Enumerable.Empty<Feature>())
            {
                _allowedFeatures.Add(feature);
            }

            foreach (var feature in disabled ?? Enumerable.Empty<Feature>())
            {
                _disabledFeatures.Add(feature);
            }

            UpdateFeatures();
        }

        /// <summary>
        /// Reads what the console needs from the server: the configuration, the licence, the server
        /// and the user's rights.
        /// </summary>
        public async Task InitializeAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            await Connection.EnsureConnectionAsync(cancellationToken).ConfigureAwait(false);
            await DataReader.LoadResourcesAsync(cancellationToken).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();
            await Task.Run(() => ReadSessionInfo(), cancellationToken).ConfigureAwait(false);
            _isInitialized = true;
            _current = this;
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            Interlocked.CompareExchange(ref _current, null, this);
            Connection.ConnectionStateChanged -= Connection_ConnectionStateChanged;
            WatchAdminSession(null);
        }

        /// <summary>
        /// The data manager of the current session.
        /// </summary>
        internal static DataManager CurrentDataManager => GetCurrent().DataManager;

        private static Session GetCurrent()
        {
            return _current ?? throw new Csc.Infrastructure.Exceptions.CscException(Properties.Resources.CscConnection_Connection_failed);
        }

        private Dictionary<EventTypes, List<ResourceType>> _eventSourceTypes;

        private Dictionary<ActionTypes, List<ResourceType>> _actionTargetTypes;

        private void ReadSessionInfo()
        {
            var info = DataManager.Do(x => x.GetSessionInfo());
            License = info.License;
            UserId = info.UserId;
            _serverId = info.ServerId;
            AdminPermissions = new SortedSet<AdminPermissions>(info.AdminPermissions ?? Enumerable.Empty<AdminPermissions>());
            AllowedObjectTypes = new SortedSet<CSObjectTypes>(info.AllowedObjectTypes ?? Enumerable.Empty<CSObjectTypes>());
            ResourcesPermissions = info.ResourcesPermissions;
            RelationTypes = info.RelationTypes?.SelectMany(x => x.Value.Select(child => new RelationType(x.Key, child))).ToList();
            _eventSourceTypes = info.EventSourceTypes;
            _actionTargetTypes = info.ActionTargetTypes;
            UpdateFeatures();
        }

        private void UpdateFeatures()
        {
            var features = new SortedSet<Feature>();
            foreach (var name in License?.Features ?? Enumerable.Empty<string>())
            {
                // The enum has names that differ by case only (FOLDERS, Folders): the exact name
                // wins, case is ignored only when no name matches exactly.
                if (Enum.TryParse(name, false, out Feature feature) || Enum.TryParse(name, true, out feature))
                {
                    features.Add(feature);
                }
            }

            features.UnionWith(_allowedFeatures);
            features.ExceptWith(_disabledFeatures);
            Features = features;
        }

        private void Connection_ConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            if (_disposed)
            {
                return;
            }

            var isActive = e.ConnectionState == ConnectionState.Authorized;
            WatchAdminSession(isActive ? Connection.GetCurrentSession().AdminSession : null);
            if (isActive == _isActive)
            {
                return;
            }

            _isActive = isActive;
            if (isActive && _isInitialized)
            {
                // Back after a loss: what changed meanwhile is read again.
                Task.Run(ReloadAfterReconnect);
            }

            Raise(isActive ? (Func<EventHandler>)(() => Connected) : () => Disconnected);
        }

        private async Task ReloadAfterReconnect()
        {
            try
            {
                await DataReader.LoadResourcesAsync().ConfigureAwait(false);
                ReadSessionInfo();
            }
            catch (Csc.Infrastructure.Exceptions.CscException)
            {
                // Lost again; the next login reads it.
            }
        }

        private void Raise(Func<EventHandler> getHandler)
        {
            if (_synchronizationContext == null)
            {
                getHandler()?.Invoke(this, EventArgs.Empty);
                return;
            }

            _synchronizationContext.Post(x =>
            {
                if (!_disposed)
                {
                    getHandler()?.Invoke(this, EventArgs.Empty);
                }
            }, null);
        }

        private void WatchAdminSession(AdminSession adminSession)
        {
            lock (_sync)
            {
                if (_watchedAdminSession == adminSession)
                {
                    return;
                }

                if (_watchedAdminSession != null)
                {
                    _watchedAdminSession.ObjectsChanged -= AdminSession_ObjectsChanged;
                }

                _watchedAdminSession = adminSession;
                if (adminSession != null && !_disposed)
                {
                    adminSession.ObjectsChanged += AdminSession_ObjectsChanged;
                }
            }
        }

        private void AdminSession_ObjectsChanged(object sender, ObjectsChangedEventArgs e)
        {
            // What the server changed (by this session's saves or anyone else's) is read again.
            var types = e.Created.Concat(e.Updated).Concat(e.Deleted).Select(x => x.ObjectType).Distinct().ToList();
            if (types.Count == 0 || _disposed)
            {
                return;
            }

            lock (_sync)
            {
                foreach (var id in e.Created)
                {
                    _recordStates[id] = RecordState.Created;
                }

                foreach (var id in e.Updated)
                {
                    _recordStates.TryGetValue(id, out var state);
                    _recordStates[id] = state | RecordState.Updated;
                }

                foreach (var id in e.Deleted)
                {
                    _recordStates.Remove(id);
                }
            }

            try
            {
                DataReader.Refresh(types);
            }
            catch (Csc.Infrastructure.Exceptions.CscException)
            {
                // A lost connection leaves the cache as it is; the next login reads it again.
            }
        }
    }
}
