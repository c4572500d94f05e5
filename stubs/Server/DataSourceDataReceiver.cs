// Stand-in for the video management server's data source receiver: passes what the added data sources send to the
// handler until disposed. The stand-in reaches no data source (no serial port, no network source), so nothing
// arrives; adding an unknown data source is refused with ObjectNotFound.

using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class DataSourceDataReceiver : IDisposable
    {
        private readonly LocalServer _server;
        private readonly HashSet<int> _dataSourceIds = new HashSet<int>();
        private bool _disposed;

        internal DataSourceDataReceiver(LocalServer server, IDataSourceDataReceiverHandler handler)
        {
            _server = server;
            Handler = handler ?? throw new ArgumentNullException(nameof(handler));
        }

        internal IDataSourceDataReceiverHandler Handler { get; }

        public void AddDataSource(int dataSourceId)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(nameof(DataSourceDataReceiver));
            }

            if (_server.GetObject<DataSource>(dataSourceId) == null)
            {
                throw new CSException(ServerErrorCode.ObjectNotFound);
            }

            _dataSourceIds.Add(dataSourceId);
        }

        public void Dispose()
        {
            _disposed = true;
            _dataSourceIds.Clear();
        }
    }
}
