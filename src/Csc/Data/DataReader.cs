using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;

namespace Csc.Data
{
    /// <summary>
    /// The session's copy of the server's configuration. <see cref="Cache"/> holds what the server
    /// sent last, grouped by object type; Refresh reads types again, GetData reads them fresh and
    /// updates the cache with them. The server's change notices and the session's own saves refresh
    /// the types they touch. The cache is replaced, never changed in place, so a reader keeps a
    /// consistent set while a refresh runs.
    /// </summary>
    public class DataReader
    {
        private readonly DataManager _dataManager;
        private readonly object _sync = new object();
        private readonly Dictionary<CSObjectTypes, Type> _typesByCsType = new Dictionary<CSObjectTypes, Type>();
        private readonly EntitySet _stored = new EntitySet();
        private volatile EntitySet _cache = new EntitySet();

        internal DataReader(DataManager dataManager)
        {
            _dataManager = dataManager ?? throw new ArgumentNullException(nameof(dataManager));
        }

        /// <summary>
        /// Raised after the cache took in new data from the server.
        /// </summary>
        public event EventHandler CacheChanged;

        /// <summary>
        /// The objects the session has read, by type.
        /// </summary>
        public IReadOnlyEntitySet Cache => _cache;

        /// <summary>
        /// The cached objects of type <typeparamref name="T"/>.
        /// </summary>
        public IReadOnlyEntityMap<T> GetCache<T>(DatabaseType databaseType = default(DatabaseType))
        {
            return _cache.GetReadOnlyEntityMap<T>();
        }

        public T GetCachedItem<T>(int id)
        {
            return _cache.GetItemOrDefault<T>(id);
        }

        /// <summary>
        /// The cached object; the console keeps one cache for all databases.
        /// </summary>
        public T GetCachedItem<T>(int id, DatabaseType databaseType)
        {
            return _cache.GetItemOrDefault<T>(id);
        }

        /// <summary>
        /// Reads the objects of type <typeparamref name="T"/> from the server (into the cache too).
        /// </summary>
        public IReadOnlyEntityMap<T> GetData<T>(DatabaseType databaseType = default(DatabaseType))
        {
            var csTypes = GetCsObjectTypes(typeof(T));
            if (csTypes.Count == 0)
            {
                // The type was never seen yet: read everything once to learn it.
                ReadAll(databaseType);
            }
            else
            {
                Read(csTypes, databaseType);
            }

            return _cache.GetReadOnlyEntityMap<T>();
        }

        /// <summary>
        /// Reads the types from the server into the cache and returns them as a set of their own.
        /// </summary>
        public IReadOnlyEntitySet GetData(IEnumerable<CSObjectTypes> objectTypes, DatabaseType databaseType = default(DatabaseType))
        {
            return Read(objectTypes.ToList(), databaseType);
        }

        public Task<IReadOnlyEntitySet> GetDataAsync(IEnumerable<CSObjectTypes> objectTypes, CancellationToken cancellationToken = default(CancellationToken))
        {
            var types = objectTypes.ToList();
            return Task.Run(() => (IReadOnlyEntitySet)Read(types, default(DatabaseType)), cancellationToken);
        }

        public Task<IReadOnlyEntitySet> GetDataAsync(IEnumerable<CSObjectTypes> objectTypes, DatabaseType databaseType, CancellationToken cancellationToken = default(CancellationToken))
        {
            var types = objectTypes.ToList();
            return Task.Run(() => (IReadOnlyEntitySet)Read(types, databaseType), cancellationToken);
        }

        /// <summary>
        /// Reads the types from the server into the cache.
        /// </summary>
        public void Refresh(IEnumerable<CSObjectTypes> objectTypes, DatabaseType databaseType = default(DatabaseType))
        {
            Read(objectTypes.ToList(), databaseType);
        }

        public Task RefreshAsync(IEnumerable<CSObjectTypes> objectTypes, CancellationToken cancellationToken = default(CancellationToken))
        {
            var types = objectTypes.ToList();
            return Task.Run(() =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                Read(types, default(DatabaseType));
            }, cancellationToken);
        }

        public Task RefreshAsync(IEnumerable<CSObjectTypes> objectTypes, DatabaseType databaseType, CancellationToken cancellationToken = default(CancellationToken))
        {
            var types = objectTypes.ToList();
            return Task.Run(() =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                Read(types, databaseType);
            }, cancellationToken);
        }

        /// <summary>
        /// Reads the whole configuration from the server into the cache.
        /// </summary>
        public Task LoadResourcesAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return Task.Run(() =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                ReadAll(default(DatabaseType));
            }, cancellationToken);
        }

        /// <summary>
        /// Copies of the cached objects of the types, to change without touching the cache.
        /// </summary>
        public EntitySet DeepCopyCache(IEnumerable<CSObjectTypes> objectTypes)
        {
            return _cache.DeepCopy(GetTypes(objectTypes));
        }

        /// <summary>
        /// The cached objects of the types in maps of their own, so that objects can be added to or
        /// removed from the copy without touching the cache.
        /// </summary>
        public EntitySet CopyCache(IEnumerable<CSObjectTypes> objectTypes, DatabaseType databaseType = default(DatabaseType))
        {
            return _cache.Copy(GetTypes(objectTypes));
        }

        /// <summary>
        /// Copies of all cached objects.
        /// </summary>
        public EntitySet DeepCopyCache(DatabaseType databaseType)
        {
            return _cache.DeepCopy();
        }

        /// <summary>
        /// Relations and sort orders over the cached objects.
        /// </summary>
        public LookupData GetLookupData(DatabaseType databaseType = default(DatabaseType))
        {
            return new LookupData(_cache);
        }

        internal void ReadAll(DatabaseType databaseType)
        {
            var request = new ObjectRequestEx { DatabaseType = databaseType };
            foreach (CSObjectTypes csType in Enum.GetValues(typeof(CSObjectTypes)))
            {
                request.ObjectTypes.Add(csType);
            }

            var result = _dataManager.GetObjects(request);
            var deviceModels = CreateDeviceModelMap(_dataManager.Do(x => x.GetDeviceModels()));
            Store(request.ObjectTypes, result, replaceAll: true, deviceModels: deviceModels);
        }

        internal EntitySet Read(IList<CSObjectTypes> csTypes, DatabaseType databaseType)
        {
            if (csTypes.Count == 0)
            {
                return new EntitySet();
            }

            var request = new ObjectRequestEx { DatabaseType = databaseType };
            foreach (var csType in csTypes.Distinct())
            {
                request.ObjectTypes.Add(csType);
            }

            return Store(request.ObjectTypes, _dataManager.GetObjects(request), replaceAll: false);
        }

        /// <summary>
        /// Puts what the server sent for the requested types into a new cache: the maps of those
        /// types are replaced whole, so objects deleted on the server leave the cache too. Returns the
        /// objects received as a set of their own.
        /// </summary>
        private EntitySet Store(IEnumerable<CSObjectTypes> requested, ObjectResult result, bool replaceAll, EntityMap<DeviceModelWrapper> deviceModels = null)
        {
            var received = new EntitySet();
            var receivedExact = new EntitySet();
            foreach (var item in result.GetCsObjects<ICSObject>())
            {
                received.AddOrUpdateItem(item);
                receivedExact.AddExact(item);
            }

            lock (_sync)
            {
                foreach (var pair in receivedExact)
                {
                    foreach (ICSObject item in pair.Value.Values)
                    {
                        _typesByCsType[item.ObjectType] = pair.Key;
                        break;
                    }
                }

                var replaced = replaceAll
                    ? new HashSet<Type>(_stored.Keys)
                    : new HashSet<Type>(requested.Where(_typesByCsType.ContainsKey).Select(x => _typesByCsType[x]));
                foreach (var type in replaced)
                {
                    _stored.RemoveMap(type);
                }

                foreach (var pair in receivedExact)
                {
                    _stored.SetMap(pair.Key, (IEntityMap)pair.Value);
                }

                if (deviceModels != null)
                {
                    _stored.SetMap(typeof(DeviceModelWrapper), deviceModels);
                }

                // The cache shares the stored maps and adds the map of all resources.
                var next = new EntitySet();
                var resources = new EntityMap<Resource>();
                foreach (var pair in _stored)
                {
                    next.SetMap(pair.Key, (IEntityMap)pair.Value);
                    if (typeof(Resource).IsAssignableFrom(pair.Key))
                    {
                        foreach (Resource item in pair.Value.Values)
                        {
                            resources.AddOrUpdate(item.Id, item);
                        }
                    }
                }

                next.SetMap(typeof(Resource), resources);
                _cache = next;
            }

            CacheChanged?.Invoke(this, EventArgs.Empty);
            return received;
        }

        /// <summary>
        /// The server's device models as the console picks them, by id.
        /// </summary>
        private static EntityMap<DeviceModelWrapper> CreateDeviceModelMap(IEnumerable<DeviceModel> models)
        {
            var map = new EntityMap<DeviceModelWrapper>();
            foreach (var model in models ?? Enumerable.Empty<DeviceModel>())
            {
                map.AddOrUpdate(model.Id, new DeviceModelWrapper(model.Id)
                {
                    Title = model.Title,
                    Vendor = model.Vendor,
                    ModelName = model.ModelName,
                    DriverData = model.Driver,
                    Priority = model.Priority,
                    ChannelCount = model.ChannelCount,
                    LicenseChannelCount = model.LicenseChannelCount,
                    Capabilities = model.Capabilities,
                    DataDictionary = new Dictionary<string, string>(model.Features ?? new Dictionary<string, string>())
                });
            }

            return map;
        }

        private List<Type> GetTypes(IEnumerable<CSObjectTypes> objectTypes)
        {
            var types = new List<Type>();
            lock (_sync)
            {
                foreach (var csType in objectTypes)
                {
                    // A device channel template is the device's channel as the device's pages edit it;
                    // the device's configuration templates are read from the device, never cached.
                    if (_typesByCsType.TryGetValue(csType == CSObjectTypes.DeviceChannelTemplate ? CSObjectTypes.DeviceChannel : csType, out var type))
                    {
                        types.Add(type);
                    }
                }
            }

            return types;
        }

        private List<CSObjectTypes> GetCsObjectTypes(Type type)
        {
            lock (_sync)
            {
                // The types of the objects of that class and of its subclasses (all kinds of resource
                // for Resource).
                return _typesByCsType.Where(x => type.IsAssignableFrom(x.Value)).Select(x => x.Key).ToList();
            }
        }
    }
}
