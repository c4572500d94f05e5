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

        /// <summary>
        /// Makes the data source a network one of the given kind (TCP or UDP) with the settings.
        /// </summary>
        public void SetNetworkConfig(DataSourceTypes type, DataSourceNetworkConfig configuration)
        {
            DataSourceType = type;
            configuration.Encode(this);
        }

        public DataSourceComPortConfig GetConfigAsComport()
        {
            return ParameterHelper.Decode<DataSourceComPortConfig>(this);
        }

        /// <summary>
        /// Makes the data source a serial port one with the settings.
        /// </summary>
        public void SetComPortConfig(DataSourceComPortConfig configuration)
        {
            DataSourceType = DataSourceTypes.ComPort;
            configuration.Encode(this);
        }
    }
}
