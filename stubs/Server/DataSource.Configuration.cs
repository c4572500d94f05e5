// Stand-in for the video management server's DataSource object: its connection settings (network or serial port),
// kept as parameter blocks.

namespace CentralServer
{
    public partial class DataSource
    {
        public DataSourceNetworkConfig GetConfigAsNetwork()
        {
            return ParameterHelper.Decode<DataSourceNetworkConfig>(this);
        }

        public void SetNetworkConfig(DataSourceNetworkConfig configuration)
        {
            configuration.Encode(this);
        }

        public DataSourceComPortConfig GetConfigAsComport()
        {
            return ParameterHelper.Decode<DataSourceComPortConfig>(this);
        }

        public void SetComPortConfig(DataSourceComPortConfig configuration)
        {
            configuration.Encode(this);
        }
    }
}
