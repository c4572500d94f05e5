// Stand-in for the video management server's callback of a data source receiver: the raw bytes a data source sent.

namespace CentralServer
{
    public interface IDataSourceDataReceiverHandler
    {
        void OnReceivedData(int dataSourceId, byte[] byteArray);
    }
}
