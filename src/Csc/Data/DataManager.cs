using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data.AuditRecords;
using Csc.Infrastructure.Exceptions;

namespace Csc.Data
{
    /// <summary>
    /// Runs calls on the admin session of a connection: reads, saves and any other server request.
    /// A failed server call comes out as a <see cref="CscException"/> holding the server's
    /// <see cref="CSException"/>. The server announces what a save changed (AdminSession.ObjectsChanged);
    /// the session's cache reads it back from there.
    /// </summary>
    public class DataManager
    {
        private readonly CscConnection _connection;

        internal DataManager(CscConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// A user is logged in on the connection.
        /// </summary>
        public bool HasAdminSession => _connection.GetCurrentSession().AdminSession != null;

        public TResult Do<TResult>(Func<AdminSession, TResult> func)
        {
            if (func == null)
            {
                throw new ArgumentNullException(nameof(func));
            }

            var adminSession = GetAdminSession();
            try
            {
                return func(adminSession);
            }
            catch (CSException e)
            {
                throw new CscException(CSException.GetErrorMessage(e.ErrorCode), e);
            }
        }

        public void Do(Action<AdminSession> action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            Do(x =>
            {
                action(x);
                return true;
            });
        }

        public Task<TResult> DoAsync<TResult>(Func<AdminSession, TResult> func, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Task.Run(() => Do(func), cancellationToken);
        }

        public Task DoAsync(Action<AdminSession> action, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Task.Run(() => Do(action), cancellationToken);
        }

        /// <summary>
        /// Runs a call on the connection's client (the server connection below the login).
        /// </summary>
        public Task<TResult> DoClientAsync<TResult>(Func<ServerClient, TResult> func, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (func == null)
            {
                throw new ArgumentNullException(nameof(func));
            }

            return Task.Run(() =>
            {
                var client = _connection.GetCurrentSession().Client;
                if (client == null)
                {
                    throw new CscException(Properties.Resources.CscConnection_Connection_failed);
                }

                try
                {
                    return func(client);
                }
                catch (CSException e)
                {
                    throw new CscException(CSException.GetErrorMessage(e.ErrorCode), e);
                }
            }, cancellationToken);
        }

        public ObjectResult GetObjects(ObjectRequestEx request)
        {
            return Do(x => x.GetObjects(request));
        }

        public Task<ObjectResult> GetObjectsAsync(ObjectRequestEx request, CancellationToken cancellationToken = default(CancellationToken))
        {
            return DoAsync(x => x.GetObjects(request), cancellationToken);
        }

        /// <summary>
        /// The object of type <typeparamref name="T"/> with the id, read from the server; null when
        /// the server has none.
        /// </summary>
        public T LoadObjectEx<T>(int id) where T : class, ICSObject
        {
            var request = new ObjectRequestEx();
            request.Resources.Add(new Resource { Id = id });
            return GetObjects(request).GetCsObjects<T>().FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Sends the requests to the server; one result per request, in order.
        /// </summary>
        public List<UpdateResult> UpdateObjects(DatabaseType databaseType, List<UpdateRequest> requests)
        {
            if (requests == null)
            {
                throw new ArgumentNullException(nameof(requests));
            }

            return Do(x => x.UpdateObjects(databaseType, requests));
        }

        public Task<List<UpdateResult>> UpdateObjectsAsync(DatabaseType databaseType, List<UpdateRequest> requests, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Task.Run(() => UpdateObjects(databaseType, requests), cancellationToken);
        }

        /// <summary>
        /// The audit journal entries the filter asks for. The server keeps one journal (its own,
        /// also what the central, selected, all-servers and temporary sources read); it has no
        /// external audit database, so that source fails.
        /// </summary>
        public Task<AuditRecordsResult> GetAuditRecordsAsync(AuditRecordsFilter filter, SourceDatabase database, CancellationToken cancellationToken = default(CancellationToken))
        {
            if (filter == null)
            {
                throw new ArgumentNullException(nameof(filter));
            }

            return Task.Run(() =>
            {
                if (database == SourceDatabase.External)
                {
                    throw new CscException(Properties.Resources.AuditRecords_NoExternalDatabase);
                }

                var entries = Do(x => x.GetAuditJournal(filter.MinId));
                cancellationToken.ThrowIfCancellationRequested();
                return new AuditRecordsResult { Records = AuditJournalQuery.Select(entries, filter) };
            }, cancellationToken);
        }

        private AdminSession GetAdminSession()
        {
            var adminSession = _connection.GetCurrentSession().AdminSession;
            if (adminSession == null)
            {
                throw new CscException(Properties.Resources.CscConnection_Connection_failed);
            }

            return adminSession;
        }
    }
}
