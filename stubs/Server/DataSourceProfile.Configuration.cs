// Stand-in for the video management server's DataSourceProfile object: its point-of-sale settings, kept as a
// parameter block.

namespace CentralServer
{
    public partial class DataSourceProfile
    {
        public DataSourceProfilePosConfig GetConfigAsPos()
        {
            return ParameterHelper.Decode<DataSourceProfilePosConfig>(this);
        }

        public void SetPosConfig(DataSourceProfilePosConfig configuration)
        {
            configuration.Encode(this);
        }
    }
}
