/*
 * Carries a data source profile through configuration export and import. Read copies the profile's
 * database id, profile type and POS config into this object, on top of the base resource fields.
 * GetObject builds a fresh profile and fills it back through Write.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport
{
    public class DataSourceProfileDataObject : ResourceDataObject<CentralServer.DataSourceProfile>
    {
        public const string DataSourceProfileGuid = "67602346-D55D-497E-B1DF-CB4F387C00BE";

        public override string DataTypeGuid => DataSourceProfileGuid;

        public int DatabaseId { get; set; }
        public CentralServer.DataSourceProfileTypes ProfileType { get; set; }
        public CentralServer.DataSourceProfilePosConfig Config { get; set; }

        /// <summary>
        /// Returns a new profile, not one that was passed to Read, so any field Write does not set
        /// keeps the new object's default.
        /// </summary>
        public override CentralServer.DataSourceProfile GetObject()
        {
            var obj = new CentralServer.DataSourceProfile();
            Write(obj);
            return obj;
        }

        public override void Read(CentralServer.DataSourceProfile resource)
        {
            base.Read(resource);

            DatabaseId = resource.DatabaseId;
            ProfileType = resource.ProfileType;
            Config = resource.GetConfigAsPos();
        }

        public override void Write(CentralServer.DataSourceProfile resource)
        {
            base.Write(resource);

            resource.DatabaseId = DatabaseId;
            resource.ProfileType = ProfileType;
            resource.SetPosConfig(Config);
        }

    }
}
