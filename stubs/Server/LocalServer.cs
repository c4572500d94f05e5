// Stand-in for the video management server itself: an in-memory server that runs in the console's process.
//
// API (what the console's data layer uses; all of it in namespace CentralServer):
//   ServerClient.Connect(host, out client) -> ServerErrorCode
//       Succeeded with a client for loopback hosts only (localhost, 127.x.x.x, ::1, with or without ":port");
//       ServerNotAvailable (client null) for any other host: it is unreachable.
//   client.Login(user, password, twoFactorAuthToken, out adminSession) -> ServerErrorCode
//       AccessDenied for an unknown or disabled user or a wrong password; InvalidLicense while the server holds no
//       licence (the stand-in has none: only LocalServer.InstallLicenseForTests() installs one); else Succeeded
//       with an AdminSession. client.Close() ends the client; client.Disconnected is raised if the server is lost.
//       client.GetOAuth2Clients(url), RequestCredentialsFromOAuth2AuthData(...), GetClientUpgradeData() answer from
//       the stand-in's state (no providers, no upgrade); GetUserPasswordPolicies(), ChangeUserPassword(old, new) and the
//       two-factor calls likewise (no rules, no codes sent).
//   adminSession.GetObjects(ObjectRequestEx) -> ObjectResult
//       objects of the requested ObjectTypes; with Resources: those resources (by id) and their objects of the
//       requested types (children by ParentId, relations by ParentId/ChildId), with all their own parts (objects
//       naming them by ParentId/ResourceId) when the resource's own kind is requested; RequestType Dependencies: what
//       deleting the resources reaches (ObjectResult.Dependencies). Results are copies.
//   adminSession.GetObject<T>(id), GetObjects<T>() -> copies of stored objects.
//   adminSession.UpdateObjects(DatabaseType, List<UpdateRequest>) -> List<UpdateResult>, one per request, each request
//       all or nothing: New objects get ids (UpdateResult.Map: temporary id -> new id, also applied to the other
//       objects' *Id references in the same request), Update replaces, Delete removes. ErrorCode 0 = applied.
//   adminSession.ObjectsChanged (and LocalServer.ObjectsChanged): raised after every applied request of any session.
//   adminSession.GetAuditJournal(minId) -> copies of the audit journal's entries from that id on: the server writes
//       logins (refused ones too, and those refused for want of a licence), logouts, password changes and every
//       object a request creates, changes or deletes (CentralServer.Audit.AuditEntry), in memory while it runs.
//   adminSession.GetLicense() -> copy of the licence (IsValid false while none), GetSessionInfo() (with the kinds a
//       relation may join), Close().
//   adminSession.GetDeviceLog(deviceId, LogRequest JSON) -> LogResponse JSON: the lines the server wrote in the device's
//       log (loaded from the seed, created, configuration applied) after the request's TimeStamp (a line count).
//   CSException.ErrorCode is an int (cast a ServerErrorCode with (ServerErrorCode)e.ErrorCode).
//   The session's other calls (AdminSession.*.cs) answer from the server's own state; what only a device, camera,
//   cloud service, database, access control system or report generator could tell is empty, or refused with
//   ObjectNotFound (unknown object) / ServerNotAvailable or NotConfigured (known object, nothing reached). Searches
//   (CreateNetworkServerSearch, CreateNetworkDevicesSearch) find only the in-process server and no device.
// The server starts from the plain seed data embedded as "Garvanex.Stubs.seed.json": one server (with its connection
// and policies), two devices with channels, a storage, the user admin with an empty password in the Administrators
// group, some events and actions.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using CentralServer.Audit;
using Newtonsoft.Json.Linq;

namespace CentralServer
{
    public class LocalServer
    {
        private const string SeedResourceName = "Garvanex.Stubs.seed.json";
        private const string LoopbackAddress = "127.0.0.1";

        private static readonly object InstanceSync = new object();
        private static LocalServer _instance;
        private static readonly Dictionary<Type, PropertyInfo[]> ReferenceProperties = new Dictionary<Type, PropertyInfo[]>();

        // The kinds a relation may join, parent kind -> child kinds: user groups hold users, LDAP groups and other
        // user groups; LDAP groups hold users; the groups of the other pages hold the kind they group.
        private static readonly Dictionary<ResourceType, ResourceType[]> RelationTypes = new Dictionary<ResourceType, ResourceType[]>
        {
            [ResourceType.UserGroup] = new[] { ResourceType.User, ResourceType.UserGroup, ResourceType.UserGroupLdap },
            [ResourceType.UserGroupLdap] = new[] { ResourceType.User },
            [ResourceType.DeviceGroup] = new[] { ResourceType.Device },
            [ResourceType.ServerGroup] = new[] { ResourceType.Server },
            [ResourceType.ControlPanelGroup] = new[] { ResourceType.ControlPanel },
            [ResourceType.LayoutGroup] = new[] { ResourceType.Layout },
            [ResourceType.UserButtonGroup] = new[] { ResourceType.UserButton },
            [ResourceType.VideoWallGroup] = new[] { ResourceType.VideoWall },
            [ResourceType.DataChannelGroup] = new[] { ResourceType.DataChannel }
        };

        // The kinds an event may come from, event kind -> source kinds: a channel's inputs, analytics and conditions, the
        // counters, variables, data sources, services, modems, video walls, servers and access control items.
        private static readonly Dictionary<EventTypes, ResourceType[]> EventSourceTypes = new Dictionary<EventTypes, ResourceType[]>
        {
            [EventTypes.DigitalInputEvent] = new[] { ResourceType.DeviceChannel },
            [EventTypes.VcaEvent] = new[] { ResourceType.DeviceChannel },
            [EventTypes.ChannelCondition] = new[] { ResourceType.DeviceChannel },
            [EventTypes.CounterCondition] = new[] { ResourceType.SoftwareCounter, ResourceType.VcaCounter },
            [EventTypes.VariableCondition] = new[] { ResourceType.Variable },
            [EventTypes.DataSource] = new[] { ResourceType.DataSource },
            [EventTypes.ExternalService] = new[] { ResourceType.ExternalService },
            [EventTypes.SmsMessageReceived] = new[] { ResourceType.GsmModem },
            [EventTypes.VideoWall] = new[] { ResourceType.VideoWall },
            [EventTypes.RecordingServerConnection] = new[] { ResourceType.Server },
            [EventTypes.AccessControlDoor] = new[] { ResourceType.DoorConfig },
            [EventTypes.AccessControlSecurityZone] = new[] { ResourceType.SecurityZoneConfig },
            [EventTypes.AccessControlSecurityPartition] = new[] { ResourceType.SecurityPartitionConfig },
            [EventTypes.AccessControlSecurityOutput] = new[] { ResourceType.SecurityOutputConfig }
        };

        // The kinds an action may act on, action kind -> target kinds: a device's outputs, a channel's inputs, PTZ,
        // recording, bookmarks, snapshots and audio, the indicators, services, modems and access control items.
        private static readonly Dictionary<ActionTypes, ResourceType[]> ActionTargetTypes = new Dictionary<ActionTypes, ResourceType[]>
        {
            [ActionTypes.ControlDigitalOutput] = new[] { ResourceType.Device },
            [ActionTypes.EnableDisableDigitalOutput] = new[] { ResourceType.Device },
            [ActionTypes.EnableDisableDigitalInput] = new[] { ResourceType.DeviceChannel },
            [ActionTypes.ActivatePtzTour] = new[] { ResourceType.DeviceChannel },
            [ActionTypes.ActivatePtzPreset] = new[] { ResourceType.DeviceChannel },
            [ActionTypes.RaiseAndLowertPtzPin] = new[] { ResourceType.DeviceChannel },
            [ActionTypes.ActivateRecordingProfile] = new[] { ResourceType.DeviceChannel },
            [ActionTypes.ActivateSubstreamRecordingProfile] = new[] { ResourceType.DeviceChannel },
            [ActionTypes.CreateBookmark] = new[] { ResourceType.DeviceChannel },
            [ActionTypes.CreateSnapshot] = new[] { ResourceType.DeviceChannel },
            [ActionTypes.ExportSnapshot] = new[] { ResourceType.DeviceChannel },
            [ActionTypes.StartAudioOutput] = new[] { ResourceType.DeviceChannel },
            [ActionTypes.StopAudioOutput] = new[] { ResourceType.DeviceChannel },
            [ActionTypes.Channel] = new[] { ResourceType.DeviceChannel },
            [ActionTypes.ResetIndicator] = new[] { ResourceType.Indicator },
            [ActionTypes.IndicatorStateChange] = new[] { ResourceType.Indicator },
            [ActionTypes.ExternalService] = new[] { ResourceType.ExternalService },
            [ActionTypes.SendSms] = new[] { ResourceType.GsmModem },
            [ActionTypes.ControlAccessControlDoor] = new[] { ResourceType.DoorConfig },
            [ActionTypes.AccessControlDoorMode] = new[] { ResourceType.DoorConfig },
            [ActionTypes.ControlAccessControlPartition] = new[] { ResourceType.SecurityPartitionConfig },
            [ActionTypes.AccessControlSecurityPartitionState] = new[] { ResourceType.SecurityPartitionConfig },
            [ActionTypes.ControlAccessControlZone] = new[] { ResourceType.SecurityZoneConfig },
            [ActionTypes.AccessControlSecurityZoneState] = new[] { ResourceType.SecurityZoneConfig },
            [ActionTypes.ControlAccessControlOutput] = new[] { ResourceType.SecurityOutputConfig },
            [ActionTypes.AccessControlSecurityOutputState] = new[] { ResourceType.SecurityOutputConfig }
        };

        private readonly object _sync = new object();
        private readonly Dictionary<int, CSObject> _objects = new Dictionary<int, CSObject>();
        private readonly List<AdminSession> _sessions = new List<AdminSession>();
        private readonly Dictionary<string, string> _settings = new Dictionary<string, string>();
        private readonly Guid _activationId = Guid.NewGuid();
        private License _license = new License { IsValid = false, Type = LicenseTypes.None };
        private int _lastId;
        private readonly List<AuditEntry> _journal = new List<AuditEntry>();
        private long _lastAuditId;
        private readonly Dictionary<string, Dictionary<DateTime, DateTime>> _protectedIntervals = new Dictionary<string, Dictionary<DateTime, DateTime>>(StringComparer.OrdinalIgnoreCase);
        private readonly List<DeviceModel> _deviceModels;
        private readonly Dictionary<int, List<string>> _logs = new Dictionary<int, List<string>>();

        private LocalServer(string seed)
        {
            foreach (var item in seed == null ? new List<CSObject>() : ReadObjects(seed))
            {
                _objects[item.Id] = item;
                _lastId = Math.Max(_lastId, item.Id);
                WriteLog(item.Id, "loaded from the configuration");
            }

            _deviceModels = seed == null ? new List<DeviceModel>() : ReadDeviceModels(seed);
        }

        /// <summary>
        /// The one server of the process, made from the seed data on first use.
        /// </summary>
        public static LocalServer Instance
        {
            get
            {
                lock (InstanceSync)
                {
                    return _instance ?? (_instance = new LocalServer(LoadSeed()));
                }
            }
        }

        /// <summary>
        /// Raised after a request was applied, by whichever session sent it.
        /// </summary>
        public event EventHandler<ObjectsChangedEventArgs> ObjectsChanged;

        /// <summary>
        /// For tests only: gives the server a valid permanent licence with the named features, so that a good login
        /// succeeds. Nothing else installs a licence.
        /// </summary>
        public static void InstallLicenseForTests(IEnumerable<string> features = null)
        {
            var server = Instance;
            lock (server._sync)
            {
                server._license = new License
                {
                    IsValid = true,
                    Type = LicenseTypes.Enterprise,
                    ChannelCount = int.MaxValue,
                    ModelLicenseCounts = Enum.GetValues(typeof(ModelLicenses)).Cast<ModelLicenses>().ToDictionary(x => x, x => int.MaxValue),
                    Features = features?.ToList() ?? new List<string>()
                };
            }
        }

        /// <summary>
        /// Loopback hosts are served; any other host is unreachable.
        /// </summary>
        public static bool IsServedHost(string host)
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

            return IPAddress.TryParse(host, out var address) && IPAddress.IsLoopback(address);
        }

        public License GetLicense()
        {
            lock (_sync)
            {
                return _license.Clone();
            }
        }

        /// <summary>
        /// Checks a login: the user's id, or an error code (AccessDenied for an unknown or disabled user or a wrong
        /// password, InvalidPassword while the user must change the password, InvalidLicense without a licence).
        /// </summary>
        public ServerErrorCode CheckLogin(string user, string password, out int userId)
        {
            lock (_sync)
            {
                userId = 0;
                var account = _objects.Values.OfType<User>()
                    .FirstOrDefault(x => string.Equals(x.Title, user, StringComparison.OrdinalIgnoreCase));
                if (account == null || !account.Enabled || (account.Password ?? string.Empty) != (password ?? string.Empty))
                {
                    WriteSessionAudit(EventType.UserLoginFailed, account?.Id ?? 0, user, ServerErrorCode.AccessDenied);
                    return ServerErrorCode.AccessDenied;
                }

                if (account.Flags.HasFlag(UserFlags.MustChangePassword))
                {
                    // The user has to choose a new password first (ServerClient.ChangeUserPassword clears the flag).
                    WriteSessionAudit(EventType.UserLoginFailed, account.Id, account.Title, ServerErrorCode.InvalidPassword);
                    return ServerErrorCode.InvalidPassword;
                }

                if (!_license.IsValid)
                {
                    WriteAudit(new AuditEntry
                    {
                        Class = EventClass.Error,
                        Subclass = EventSubclass.Status,
                        Event = EventType.InvalidLicense,
                        UserId = account.Id,
                        UserName = account.Title,
                        RemoteAddress = LoopbackAddress,
                        ConnectionType = UserConnectionTypes.Console,
                        Result = unchecked((int)ServerErrorCode.InvalidLicense),
                        ProblemText = "The server has no valid licence: the login of " + account.Title + " was refused."
                    });
                    return ServerErrorCode.InvalidLicense;
                }

                userId = account.Id;
                WriteSessionAudit(EventType.UserLoggedIn, account.Id, account.Title, ServerErrorCode.Succeeded);
                return ServerErrorCode.Succeeded;
            }
        }

        /// <summary>
        /// An id of this server installation, as a licence activation names it.
        /// </summary>
        public Guid ActivationId => _activationId;

        /// <summary>
        /// A copy of a server-wide setting (kept as JSON under the key); a new T when it was never set.
        /// </summary>
        public T GetSetting<T>(string key) where T : new()
        {
            lock (_sync)
            {
                return _settings.TryGetValue(key, out var json) ? Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json) : new T();
            }
        }

        public void SetSetting<T>(string key, T value)
        {
            lock (_sync)
            {
                _settings[key] = Newtonsoft.Json.JsonConvert.SerializeObject(value);
            }
        }

        internal void AddSession(AdminSession session)
        {
            lock (_sync)
            {
                _sessions.Add(session);
            }
        }

        internal void RemoveSession(AdminSession session)
        {
            lock (_sync)
            {
                if (_sessions.Remove(session))
                {
                    var user = _objects.TryGetValue(session.UserId, out var found) ? found as User : null;
                    WriteSessionAudit(EventType.UserLoggedOut, session.UserId, user?.Title, ServerErrorCode.Succeeded);
                }
            }
        }

        /// <summary>
        /// Copies of the audit journal's entries whose id is at least <paramref name="minId"/>, oldest first.
        /// </summary>
        public List<AuditEntry> GetAuditJournal(long minId)
        {
            lock (_sync)
            {
                return _journal.Where(x => x.Id >= minId).Select(x => x.Clone()).ToList();
            }
        }

        private void WriteSessionAudit(EventType eventType, int userId, string userName, ServerErrorCode result)
        {
            WriteAudit(new AuditEntry
            {
                Class = EventClass.Security,
                Subclass = EventSubclass.Session,
                Event = eventType,
                UserId = userId,
                UserName = userName,
                RemoteAddress = LoopbackAddress,
                ConnectionType = UserConnectionTypes.Console,
                Result = unchecked((int)result)
            });
        }

        /// <summary>
        /// Adds the entry to the journal with the next id, the time and the server's id, unless the audit policy
        /// ignores its event; then drops what the policy no longer keeps (older than MaxDaysToHold days, beyond
        /// MaxRecordsToHold entries; 0 = no limit). Called under the lock.
        /// </summary>
        private void WriteAudit(AuditEntry entry)
        {
            var policy = _objects.Values.OfType<Policies>().OrderBy(x => x.Id).FirstOrDefault()?.GetAuditPolicy() ?? new AuditPolicy();
            if (policy.IgnoredEvents != null && policy.IgnoredEvents.Contains(entry.Event))
            {
                return;
            }

            var now = DateTime.Now;
            entry.Id = ++_lastAuditId;
            entry.Timestamp = now.ToOADate();
            entry.ServerId = _objects.Values.OfType<Server>().OrderBy(x => x.Id).FirstOrDefault()?.Id ?? 0;
            _journal.Add(entry);

            if (policy.MaxDaysToHold > 0)
            {
                var oldest = now.AddDays(-policy.MaxDaysToHold).ToOADate();
                _journal.RemoveAll(x => x.Timestamp < oldest);
            }

            if (policy.MaxRecordsToHold > 0 && _journal.Count > policy.MaxRecordsToHold)
            {
                _journal.RemoveRange(0, _journal.Count - policy.MaxRecordsToHold);
            }
        }

        /// <summary>
        /// The open sessions of the server: one status per logged-in console.
        /// </summary>
        public List<UserSessionStatus> GetUserSessionStatuses()
        {
            lock (_sync)
            {
                return _sessions.Select((x, i) => new UserSessionStatus
                {
                    Id = i + 1,
                    UserId = x.UserId,
                    StartTime = x.StartTime,
                    ConnectionType = UserConnectionTypes.Console,
                    RemoteAddress = LoopbackAddress
                }).ToList();
            }
        }

        /// <summary>
        /// Sets a user's new password when the old one is right and the account may change it (the change also ends
        /// a demanded change); else access denied.
        /// </summary>
        public ServerErrorCode ChangePassword(string user, string oldPassword, string newPassword)
        {
            lock (_sync)
            {
                var account = _objects.Values.OfType<User>()
                    .FirstOrDefault(x => string.Equals(x.Title, user, StringComparison.OrdinalIgnoreCase));
                if (account == null || (account.Password ?? string.Empty) != (oldPassword ?? string.Empty)
                    || account.Flags.HasFlag(UserFlags.CannotChangePassword))
                {
                    return ServerErrorCode.AccessDenied;
                }

                account.Password = newPassword ?? string.Empty;
                account.Flags &= ~UserFlags.MustChangePassword;
                WriteSessionAudit(EventType.UserPasswordChanged, account.Id, account.Title, ServerErrorCode.Succeeded);
            }

            return ServerErrorCode.Succeeded;
        }

        public SessionInfo GetSessionInfo(int userId)
        {
            lock (_sync)
            {
                var user = _objects.TryGetValue(userId, out var found) ? found as User : null;
                var server = _objects.Values.OfType<Server>().OrderBy(x => x.Id).FirstOrDefault();
                return new SessionInfo
                {
                    ServerId = server?.Id ?? 0,
                    UserId = userId,
                    UserName = user?.Title,
                    License = _license.Clone(),
                    AdminPermissions = Enum.GetValues(typeof(AdminPermissions)).Cast<AdminPermissions>().ToList(),
                    AllowedObjectTypes = Enum.GetValues(typeof(CSObjectTypes)).Cast<CSObjectTypes>().ToList(),
                    RelationTypes = RelationTypes.ToDictionary(x => x.Key, x => x.Value.ToList()),
                    // What users and user groups may be granted on the objects they watch (each permission with those it needs).
                    ResourcesPermissions = new List<ResourcesPermission>
                    {
                        new ResourcesPermission
                        {
                            ResourceTypes = { ResourceType.User, ResourceType.UserGroup },
                            Items =
                            {
                                new ResourcesPermission.Item
                                {
                                    ResourceTypes = { ResourceType.DeviceChannel, ResourceType.Device, ResourceType.Layout, ResourceType.Map },
                                    PermissionDict =
                                    {
                                        { UserPermissions.CanView, new List<UserPermissions>() },
                                        { UserPermissions.ViewAndOpen, new List<UserPermissions>() },
                                        { UserPermissions.All, new List<UserPermissions>() },
                                    },
                                },
                            },
                        },
                    },
                    EventSourceTypes = EventSourceTypes.ToDictionary(x => x.Key, x => x.Value.ToList()),
                    ActionTargetTypes = ActionTargetTypes.ToDictionary(x => x.Key, x => x.Value.ToList()),
                    ServerVersion = typeof(LocalServer).Assembly.GetName().Version
                };
            }
        }

        /// <summary>
        /// Copies of all stored objects of type <typeparamref name="T"/>.
        /// </summary>
        /// <summary>
        /// The protected intervals of a track's archive (start to end), kept while the process runs.
        /// </summary>
        internal Dictionary<DateTime, DateTime> GetProtectedIntervals(string trackId)
        {
            lock (_protectedIntervals)
            {
                if (!_protectedIntervals.TryGetValue(trackId ?? string.Empty, out var intervals))
                {
                    intervals = new Dictionary<DateTime, DateTime>();
                    _protectedIntervals[trackId ?? string.Empty] = intervals;
                }

                return intervals;
            }
        }

        /// <summary>
        /// The device models the server can run (copies): the catalogue of its seed data.
        /// </summary>
        public List<DeviceModel> GetDeviceModels()
        {
            return _deviceModels.Select(x => new DeviceModel
            {
                Id = x.Id,
                Title = x.Title,
                Vendor = x.Vendor,
                ModelName = x.ModelName,
                Driver = x.Driver,
                Priority = x.Priority,
                ChannelCount = x.ChannelCount,
                LicenseChannelCount = x.LicenseChannelCount,
                Capabilities = x.Capabilities,
                Features = new Dictionary<string, string>(x.Features ?? new Dictionary<string, string>())
            }).ToList();
        }

        public List<T> GetObjects<T>() where T : CSObject
        {
            lock (_sync)
            {
                return _objects.Values.OfType<T>().OrderBy(x => x.Id).Select(Copy).Cast<T>().ToList();
            }
        }

        /// <summary>
        /// A copy of the stored object with the id, or null.
        /// </summary>
        public T GetObject<T>(int id) where T : CSObject
        {
            lock (_sync)
            {
                return _objects.TryGetValue(id, out var found) && found is T ? (T)Copy(found) : null;
            }
        }

        public ObjectResult GetObjects(ObjectRequestEx request)
        {
            if (request == null)
            {
                throw new CSException(ServerErrorCode.InvalidArgument);
            }

            lock (_sync)
            {
                var result = new ObjectResult();
                if (request.RequestType == ObjectRequestEx.Type.Dependencies)
                {
                    FillDependencies(request, result);
                    return result;
                }

                var types = new HashSet<CSObjectTypes>(request.ObjectTypes);
                var added = new HashSet<int>();
                if (request.Resources.Count == 0)
                {
                    foreach (var item in _objects.Values.Where(x => Matches(x, types)).OrderBy(x => x.Id))
                    {
                        Add(result, item, added);
                    }

                    return result;
                }

                foreach (var resource in request.Resources.Where(x => x != null))
                {
                    if (!_objects.TryGetValue(resource.Id, out var stored))
                    {
                        continue;
                    }

                    Add(result, stored, added);
                    // asked by its own kind, a resource comes with its own parts (its connection, its policies…)
                    var withParts = types.Contains(stored.ObjectType);
                    foreach (var item in _objects.Values.Where(x => (Matches(x, types) || withParts && !(x is IResource) && !(x is Relation)) && IsAttachedTo(x, stored.Id)).OrderBy(x => x.Id))
                    {
                        Add(result, item, added);
                    }
                }

                return result;
            }
        }

        public List<UpdateResult> UpdateObjects(DatabaseType databaseType, IList<UpdateRequest> requests)
        {
            return UpdateObjects(databaseType, requests, 0);
        }

        /// <summary>
        /// Applies the requests for the user (0 = the server itself); the journal names the user.
        /// </summary>
        internal List<UpdateResult> UpdateObjects(DatabaseType databaseType, IList<UpdateRequest> requests, int userId)
        {
            if (requests == null)
            {
                throw new CSException(ServerErrorCode.InvalidArgument);
            }

            var results = new List<UpdateResult>();
            foreach (var request in requests)
            {
                ObjectsChangedEventArgs change;
                UpdateResult result;
                lock (_sync)
                {
                    result = Apply(request, out change);
                    if (change != null)
                    {
                        WriteChangeAudit(change, userId);
                        foreach (var id in change.Created.Select(x => x.Id))
                        {
                            WriteLog(id, "created");
                        }

                        foreach (var id in change.Updated.Select(x => x.Id))
                        {
                            WriteLog(id, "configuration applied");
                        }
                    }
                }

                results.Add(result);
                if (change != null)
                {
                    ObjectsChanged?.Invoke(this, change);
                }
            }

            return results;
        }

        private UpdateResult Apply(UpdateRequest request, out ObjectsChangedEventArgs change)
        {
            change = null;
            var result = new UpdateResult();
            var entries = request?.UpdateRequestObjects ?? new List<UpdateRequestObject>();

            // check everything first: a request is applied whole or not at all
            foreach (var entry in entries)
            {
                var item = entry?.CSObject as CSObject;
                if (item == null)
                {
                    result.ErrorCode = (int)ServerError.E_INVALIDARG;
                    result.Cookie = entry?.Cookie ?? 0;
                    return result;
                }

                if (entry.OperationType == RequestOperationType.Update && (!_objects.TryGetValue(item.Id, out var stored) || stored.GetType() != item.GetType()))
                {
                    result.ErrorCode = (int)ServerError.E_NOTFOUND;
                    result.Cookie = entry.Cookie;
                    return result;
                }

                if (entry.OperationType == RequestOperationType.Delete && _objects.TryGetValue(item.Id, out var toDelete) && toDelete.IsSystemObject)
                {
                    result.ErrorCode = (int)ServerError.E_ACCESSDENIED;
                    result.Cookie = entry.Cookie;
                    return result;
                }
            }

            // new objects get their ids (an object that already carries a free positive id keeps it)
            var copies = new List<KeyValuePair<UpdateRequestObject, CSObject>>();
            foreach (var entry in entries)
            {
                var copy = (CSObject)((CSObject)entry.CSObject).Clone();
                if (entry.OperationType == RequestOperationType.New)
                {
                    if (copy.Id <= 0 || _objects.ContainsKey(copy.Id))
                    {
                        var id = ++_lastId;
                        if (!result.Map.ContainsKey(copy.Id))
                        {
                            result.Map[copy.Id] = id;
                        }

                        copy.Id = id;
                    }
                    else
                    {
                        _lastId = Math.Max(_lastId, copy.Id);
                    }
                }

                copies.Add(new KeyValuePair<UpdateRequestObject, CSObject>(entry, copy));
            }

            var created = new List<CsId>();
            var updated = new List<CsId>();
            var deleted = new List<CsId>();
            // an object that the request deletes stays deleted: an update of it in the same request (a channel's detach
            // from its device beside its delete) is dropped with it
            var deletes = new HashSet<int>(copies.Where(x => x.Key.OperationType == RequestOperationType.Delete).Select(x => x.Value.Id));
            foreach (var pair in copies)
            {
                var copy = pair.Value;
                RemapReferences(copy, result.Map);
                switch (pair.Key.OperationType)
                {
                    case RequestOperationType.New:
                        // a permission names a recipient and a resource: what it adds and removes changes the one kept for the pair
                        if (copy is Permission permission && _objects.Values.OfType<Permission>().FirstOrDefault(x => x.RecipientId == permission.RecipientId && x.ResourceId == permission.ResourceId) is Permission kept)
                        {
                            kept.AddedFlags = (kept.AddedFlags | permission.AddedFlags) & ~permission.RemovedFlags;
                            updated.Add(kept.GetCsId());
                            break;
                        }

                        _objects[copy.Id] = copy;
                        created.Add(copy.GetCsId());
                        break;
                    case RequestOperationType.Update:
                        if (deletes.Contains(copy.Id))
                        {
                            break;
                        }

                        if (copy is User user && user.Password == null && _objects[copy.Id] is User old)
                        {
                            user.Password = old.Password;
                        }

                        _objects[copy.Id] = copy;
                        updated.Add(copy.GetCsId());
                        break;
                    case RequestOperationType.Delete:
                        if (_objects.Remove(copy.Id))
                        {
                            deleted.Add(copy.GetCsId());
                        }

                        break;
                }
            }

            // a device's channel stands on the device's server (the request may bring the device after its channels)
            foreach (var channel in copies.Select(x => x.Value).OfType<DeviceChannel>())
            {
                if (_objects.TryGetValue(channel.ParentId, out var device) && device is Device)
                {
                    channel.ServerId = ((Device)device).ParentId;
                }
            }

            change = new ObjectsChangedEventArgs(created, updated, deleted);
            return result;
        }

        /// <summary>
        /// The lines of an object's log after the first <paramref name="after"/> ones (tab-separated: time, source,
        /// thread, severity, text); <paramref name="count"/> is how many lines it holds.
        /// </summary>
        internal string[] ReadLog(int id, long after, out long count)
        {
            lock (_sync)
            {
                var lines = _logs.TryGetValue(id, out var found) ? found : new List<string>();
                count = lines.Count;
                return lines.Skip((int)Math.Max(0, Math.Min(after, lines.Count))).ToArray();
            }
        }

        private void WriteLog(int id, string text)
        {
            if (!_logs.TryGetValue(id, out var lines))
            {
                _logs[id] = lines = new List<string>();
            }

            lines.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\tServer\t1\tINFO\t" + text);
        }

        private void WriteChangeAudit(ObjectsChangedEventArgs change, int userId)
        {
            var user = _objects.TryGetValue(userId, out var found) ? found as User : null;
            var changes = change.Created.Select(x => new KeyValuePair<EventType, CsId>(EventType.ObjectCreated, x))
                .Concat(change.Updated.Select(x => new KeyValuePair<EventType, CsId>(EventType.ObjectChanged, x)))
                .Concat(change.Deleted.Select(x => new KeyValuePair<EventType, CsId>(EventType.ObjectDeleted, x)));
            foreach (var item in changes)
            {
                WriteAudit(new AuditEntry
                {
                    Class = EventClass.Configuration,
                    Subclass = EventSubclass.Configuration,
                    Event = item.Key,
                    UserId = userId,
                    UserName = user?.Title,
                    RemoteAddress = user != null ? LoopbackAddress : null,
                    ConnectionType = UserConnectionTypes.Console,
                    ObjectType = item.Value.ObjectType,
                    ObjectId = item.Value.Id,
                    ObjectTitle = _objects.TryGetValue(item.Value.Id, out var stored) ? (stored as IResource)?.Title : null
                });
            }
        }

        private void FillDependencies(ObjectRequestEx request, ObjectResult result)
        {
            var seen = new HashSet<int>();
            var queue = new Queue<KeyValuePair<CSObject, CsId>>();
            foreach (var resource in request.Resources.Where(x => x != null))
            {
                if (_objects.TryGetValue(resource.Id, out var stored) && seen.Add(stored.Id))
                {
                    result.Dependencies.Add(new ObjectResult.Dependency
                    {
                        ObjectId = stored.GetCsId(),
                        Object = Copy(stored),
                        Type = ObjectResult.DependencyType.Requested
                    });
                    queue.Enqueue(new KeyValuePair<CSObject, CsId>(stored, default(CsId)));
                }
            }

            while (queue.Count > 0)
            {
                var parent = queue.Dequeue().Key;
                foreach (var item in _objects.Values.OrderBy(x => x.Id))
                {
                    if (seen.Contains(item.Id))
                    {
                        continue;
                    }

                    if (IsAttachedTo(item, parent.Id))
                    {
                        seen.Add(item.Id);
                        result.Dependencies.Add(new ObjectResult.Dependency
                        {
                            ObjectId = item.GetCsId(),
                            ParentObjectId = parent.GetCsId(),
                            Object = Copy(item),
                            Type = ObjectResult.DependencyType.Cascade
                        });
                        queue.Enqueue(new KeyValuePair<CSObject, CsId>(item, parent.GetCsId()));
                    }
                    else if (RefersTo(item, parent.Id))
                    {
                        seen.Add(item.Id);
                        result.Dependencies.Add(new ObjectResult.Dependency
                        {
                            ObjectId = item.GetCsId(),
                            ParentObjectId = parent.GetCsId(),
                            Object = Copy(item),
                            Type = ObjectResult.DependencyType.Affected
                        });
                    }
                }
            }
        }

        /// <summary>
        /// The object is of a requested type; the resource list types ask for every resource, Relations for the relations,
        /// WebPages and WebPagesFolder for the client units and their groups.
        /// </summary>
        private static bool Matches(CSObject item, HashSet<CSObjectTypes> types)
        {
            if (types.Contains(item.ObjectType) || (item is Relation && types.Contains(CSObjectTypes.Relations))
                || (item is Permission && types.Contains(CSObjectTypes.Permissions)) || (item is ClientUnit && types.Contains(CSObjectTypes.WebPages)) || (item is ClientUnitGroup && types.Contains(CSObjectTypes.WebPagesFolder))
                || (item is DeviceChannel && types.Contains(CSObjectTypes.ChannelType)) || (item is Event && types.Contains(CSObjectTypes.ANDriverEvent))
                || (item is Action && types.Contains(CSObjectTypes.ANDriverAction)))
            {
                return true;
            }

            return item is IResource
                   && (types.Contains(CSObjectTypes.Resource) || types.Contains(CSObjectTypes.Resources)
                       || types.Contains(CSObjectTypes.RESOURCE_LIST) || types.Contains(CSObjectTypes.RESOURCE_LIST_FLAT));
        }

        /// <summary>
        /// The object hangs under the parent: its child resource, a relation of it, or an object that names it as its
        /// ParentId or ResourceId.
        /// </summary>
        private static bool IsAttachedTo(CSObject item, int parentId)
        {
            switch (item)
            {
                case Relation relation:
                    return relation.ParentId == parentId || relation.ChildId == parentId;
                case UserProfile profile:
                    // a user's or a group's profile names it by ResourceId
                    return profile.ResourceId == parentId;
                case UserFolderRelation folderRelation:
                    // a user's or a group's folder access names it by UserOrGroupId
                    return folderRelation.UserOrGroupId == parentId;
                case Permission permission:
                    // a permission names its recipient and its resource
                    return permission.RecipientId == parentId || permission.ResourceId == parentId;
                case ResourceFolderRelation link:
                    // a resource's link into a folder names both
                    return link.FolderId == parentId || link.ResourceId == parentId;
                case Resource resource:
                    return resource.ParentId == parentId && resource.Id != parentId;
                default:
                    // a resource's own parts (connection, channel items, permissions…) name it by ResourceId
                    return GetReferenceProperties(item.GetType()).Any(x => (x.Name == "ParentId" || x.Name == "ResourceId") && (int)x.GetValue(item) == parentId);
            }
        }

        private static bool RefersTo(CSObject item, int id)
        {
            return GetReferenceProperties(item.GetType()).Any(x => x.Name != "ParentId" && (int)x.GetValue(item) == id);
        }

        private static void RemapReferences(CSObject item, Dictionary<int, int> map)
        {
            if (map.Count == 0)
            {
                return;
            }

            foreach (var property in GetReferenceProperties(item.GetType()))
            {
                var value = (int)property.GetValue(item);
                if (value < 0 && map.TryGetValue(value, out var id))
                {
                    property.SetValue(item, id);
                }
            }
        }

        /// <summary>
        /// The writable int properties that name other objects (ParentId, FolderId, ChildId, ServerId…).
        /// </summary>
        private static PropertyInfo[] GetReferenceProperties(Type type)
        {
            lock (ReferenceProperties)
            {
                if (!ReferenceProperties.TryGetValue(type, out var properties))
                {
                    properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .Where(x => x.PropertyType == typeof(int) && x.CanRead && x.CanWrite && x.GetIndexParameters().Length == 0
                                    && x.Name != "Id" && x.Name.EndsWith("Id", StringComparison.Ordinal))
                        .ToArray();
                    ReferenceProperties[type] = properties;
                }

                return properties;
            }
        }

        private static void Add(ObjectResult result, CSObject item, HashSet<int> added)
        {
            if (added.Add(item.Id))
            {
                result.Objects.Add(Copy(item));
            }
        }

        private static CSObject Copy(CSObject item)
        {
            var copy = (CSObject)item.Clone();
            if (copy is User user)
            {
                // passwords are written, never read back
                user.Password = null;
            }

            return copy;
        }

        private static string LoadSeed()
        {
            using (var stream = typeof(LocalServer).Assembly.GetManifestResourceStream(SeedResourceName))
            {
                if (stream == null)
                {
                    return null;
                }

                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Reads the device model catalogue of the seed format: {"deviceModels": [{"Id": 1, "Title": ..., "Capabilities":
        /// "Video, Camera", "Features": {"ChannelOnvif": "{}"}}, ...]}.
        /// </summary>
        public static List<DeviceModel> ReadDeviceModels(string json)
        {
            var root = JObject.Parse(json);
            return (root["deviceModels"]?.Children<JObject>() ?? Enumerable.Empty<JObject>())
                .Select(x => x.ToObject<DeviceModel>())
                .ToList();
        }

        /// <summary>
        /// Reads objects in the seed format: {"objects": [{"type": "Device", "object": {...}}, ...]}.
        /// </summary>
        public static List<CSObject> ReadObjects(string json)
        {
            var list = new List<CSObject>();
            var root = JObject.Parse(json);
            foreach (var entry in root["objects"]?.Children<JObject>() ?? Enumerable.Empty<JObject>())
            {
                var typeName = (string)entry["type"];
                var type = typeof(LocalServer).Assembly.GetType("CentralServer." + typeName);
                if (type == null || !typeof(CSObject).IsAssignableFrom(type))
                {
                    throw new InvalidDataException("Unknown object type in server data: " + typeName);
                }

                list.Add((CSObject)entry["object"].ToObject(type));
            }

            return list;
        }
    }
}
