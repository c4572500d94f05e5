// Stand-in for the video management server's AdminSession: the logged-in user's session on the in-process server
// (LocalServer): reads, saves, change notifications, licence, and the server's other services answered from its own
// state. See LocalServer.cs for the whole API.

using System;
using System.Collections.Generic;
using System.IO;

namespace CentralServer
{
    public partial class AdminSession
    {
        private readonly LocalServer _server;
        private bool _closed;

        public AdminSession(LocalServer server, int userId)
        {
            _server = server ?? throw new ArgumentNullException(nameof(server));
            UserId = userId;
            StartTime = DateTime.Now;
            _server.ObjectsChanged += Server_ObjectsChanged;
            _server.AddSession(this);
        }

        /// <summary>
        /// Raised after any session's request changed the server's objects.
        /// </summary>
        public event EventHandler<ObjectsChangedEventArgs> ObjectsChanged;

        public int UserId { get; }

        public DateTime StartTime { get; }

        public bool IsClosed => _closed;

        /// <summary>
        /// The server the session is open on.
        /// </summary>
        internal LocalServer Host => _server;

        public License GetLicense()
        {
            ThrowIfClosed();
            return _server.GetLicense();
        }

        public SessionInfo GetSessionInfo()
        {
            ThrowIfClosed();
            return _server.GetSessionInfo(UserId);
        }

        public ObjectResult GetObjects(ObjectRequestEx request)
        {
            ThrowIfClosed();
            return _server.GetObjects(request);
        }

        public List<T> GetObjects<T>() where T : CSObject
        {
            ThrowIfClosed();
            return _server.GetObjects<T>();
        }

        public T GetObject<T>(int id) where T : CSObject
        {
            ThrowIfClosed();
            return _server.GetObject<T>(id);
        }

        public List<UpdateResult> UpdateObjects(DatabaseType databaseType, List<UpdateRequest> requests)
        {
            ThrowIfClosed();
            return _server.UpdateObjects(databaseType, requests, UserId);
        }

        /// <summary>
        /// Copies of the server's audit journal entries from the id on, oldest first.
        /// </summary>
        public List<Audit.AuditEntry> GetAuditJournal(long minId)
        {
            ThrowIfClosed();
            return _server.GetAuditJournal(minId);
        }

        public UpdateResult UpdateObjects(DatabaseType databaseType, UpdateRequest request)
        {
            return UpdateObjects(databaseType, new List<UpdateRequest> { request })[0];
        }

        /// <summary>
        /// Reads the objects of the requested types from a configuration file in the server's data format.
        /// </summary>
        public static ObjectResult GetObjectsFromFile(string fileName, ObjectRequest request)
        {
            List<CSObject> objects;
            try
            {
                objects = LocalServer.ReadObjects(File.ReadAllText(fileName));
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is Newtonsoft.Json.JsonException || e is UnauthorizedAccessException)
            {
                throw new CSException(ServerErrorCode.InvalidArgument);
            }

            var result = new ObjectResult();
            var types = new HashSet<CSObjectTypes>(request?.ObjectTypes ?? new List<CSObjectTypes>());
            foreach (var item in objects)
            {
                if (types.Count == 0 || types.Contains(item.ObjectType))
                {
                    result.Objects.Add(item);
                }
            }

            return result;
        }

        public void Close()
        {
            if (_closed)
            {
                return;
            }

            _closed = true;
            _server.ObjectsChanged -= Server_ObjectsChanged;
            _server.RemoveSession(this);
        }

        private void Server_ObjectsChanged(object sender, ObjectsChangedEventArgs e)
        {
            ObjectsChanged?.Invoke(this, e);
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
