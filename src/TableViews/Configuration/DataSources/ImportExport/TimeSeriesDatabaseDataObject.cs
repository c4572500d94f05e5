/*
 * Carries a time series database through configuration export and import, holding its config and
 * client config strings, system id and enabled flag alongside the inherited resource fields.
 * GetObject creates a new database and fills it through Write, which first calls the base Write
 * for the id, database type, title and folder.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport
{
    public class TimeSeriesDatabaseDataObject : ResourceDataObject<CentralServer.TimeSeriesDatabase>
    {
        public const string TimeSeriesDatabaseGuid = "42D3AFF2-E4F5-4EAD-A2C1-2A002B90F248";

        public override string DataTypeGuid => TimeSeriesDatabaseGuid;

        public string Config { get; set; }
        public string ClientConfig { get; set; }
        public string SystemId { get; set; }
        public bool Enabled { get; set; }
        
        public override CentralServer.TimeSeriesDatabase GetObject()
        {
            var obj = new CentralServer.TimeSeriesDatabase();
            Write(obj);
            return obj;
        }

        public override void Read(CentralServer.TimeSeriesDatabase resource)
        {
            base.Read(resource);

            Config = resource.Config;
            ClientConfig = resource.ClientConfig;
            SystemId = resource.SystemId;
            // Enabled here maps to IsEnabled on the server object in both directions.
            Enabled = resource.IsEnabled;
        }

        public override void Write(CentralServer.TimeSeriesDatabase resource)
        {
            base.Write(resource);

            resource.Config = Config;
            resource.ClientConfig = ClientConfig;
            resource.IsEnabled = Enabled;
            resource.SystemId = SystemId;
            
        }
    }
}
