// Stand-in for the video management server's AdminSession calls for OPC clients and data sources. The stand-in
// reaches no OPC server: browsing a known OPC client is refused with ServerNotAvailable, an unknown one with
// ObjectNotFound. A data source receiver is made, but no data source is reached (see DataSourceDataReceiver).

using System.Collections.Generic;

namespace CentralServer
{
    public partial class AdminSession
    {
        /// <summary>
        /// The child nodes of a node (the root for an empty id) of the OPC client's server.
        /// </summary>
        public List<OpcItemNode> GetOpcItems(int opcClientId, string nodeId)
        {
            ThrowIfClosed();
            throw Unreachable(_server.GetObject<OpcClientConfig>(opcClientId) != null);
        }

        public OpcItemProperties GetOpcItemProperties(int opcClientId, string itemId)
        {
            ThrowIfClosed();
            throw Unreachable(_server.GetObject<OpcClientConfig>(opcClientId) != null);
        }

        public DataSourceDataReceiver CreateDataSourceDataReceiver(IDataSourceDataReceiverHandler handler)
        {
            ThrowIfClosed();
            return new DataSourceDataReceiver(_server, handler);
        }
    }
}
