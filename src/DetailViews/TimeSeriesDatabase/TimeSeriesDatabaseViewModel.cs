/*
 * Backs the time-series database resource with two pages and two configuration objects that are
 * held as serialized strings on the resource. Load deserializes Config and ClientConfig into
 * DbConfig and ClientConfig. Saving runs BeginSave, which fills in whichever is missing with
 * defaults, then FinalizeSave, which upgrades the schema and serializes both back onto the
 * resource. New resources start with the default schema, a 366-day retention and a fresh SystemId.
 */
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items;
using Csc.Views;
using System;
using System.Windows.Threading;
using VMSTimeSeriesDatabases.Serialization;


namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    public class TimeSeriesDatabaseViewModel : ResourceViewModel<CentralServer.TimeSeriesDatabase>
    {
        public TimeSeriesDatabaseViewModel()
            : base(CentralServer.DatabaseType.OraclePersistent)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.TimeSeriesDatabaseConfiguration));
        }

        public DbConfig DbConfig { get; set; }

        public VMSTimeSeriesDatabases.Serialization.ClientConfig ClientConfig { get; set; }

        protected override void BeginSave(CentralServer.TimeSeriesDatabase resource, DetailViews.UpdateRequest request)
        {
            DbConfig = DbConfig ?? new VMSTimeSeriesDatabases.Serialization.DbConfig() { MaximumDaysToKeep = 366 };
            // ClientConfig is derived from the schema only when none exists, so an existing
            // ClientConfig is not refreshed after schema edits here.
            ClientConfig = ClientConfig ?? new ClientConfig() { DataSchema = DbConfig.DbSchema?.ToDataSchema() };
        }

        protected override void FinalizeSave(CentralServer.TimeSeriesDatabase resource, DetailViews.UpdateRequest updateRequest)
        {
            DbConfig?.DbSchema?.Upgrade();
            resource.Config = Serializer.Serialize(DbConfig);
            resource.ClientConfig = Serializer.Serialize(ClientConfig);
        }

        protected override CentralServer.TimeSeriesDatabase GetNewItem()
        {
            var dbConfig = new VMSTimeSeriesDatabases.Serialization.DbConfig()
            {
                MaximumDaysToKeep = 366,
                DbSchema = VMSTimeSeriesDatabases.Serialization.DbSchema.GetDefaultSchema()
            };
            var clientConfig = new ClientConfig() { DataSchema = dbConfig.DbSchema?.ToDataSchema() };

            var item = base.GetNewItem();
            // The "N" format yields 32 hex digits with no hyphens.
            item.SystemId = Guid.NewGuid().ToString("N");
            item.Config = Serializer.Serialize(dbConfig);
            item.ClientConfig = Serializer.Serialize(clientConfig);
            return item;
        }

        protected override void Load(CentralServer.TimeSeriesDatabase resource, CentralServer.ObjectResult response)
        {
            // The success flags are ignored, the out values are stored as they come, and BeginSave
            // replaces null ones with defaults.
            Serializer.TryDeserialize(resource.Config, out DbConfig dbConfig);
            DbConfig = dbConfig;
            Serializer.TryDeserialize(resource.ClientConfig, out ClientConfig clientConfig);
            ClientConfig = clientConfig;
        }
    }
}
