/*
 * Holds the root view model that registers the two page types, and the edit context shared by the
 * pages. Setting DatabaseId loads the cached time series database, deserializes its config into a
 * DbSchema and builds a field lookup from it. DbFieldExists and the validator rule then check
 * mapping fields against that lookup.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    public class DataSourceProfileViewModel : ResourceViewModel<CentralServer.DataSourceProfile>
    {
        public DataSourceProfileViewModel() : base(CentralServer.DatabaseType.None)
        {
            this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DataSourceProfileConfiguration));
        }
    }

    /// <summary>
    /// Shared state of one profile editor; the pages read DatabaseId, Database and DbSchema from
    /// here.
    /// </summary>
    public class DataSourceProfileEditDataContext : PropertyChangedNotifierEx
    {
        int _databaseId;
        VMSTimeSeriesDatabases.Serialization.DbFieldLookup _dbFieldLookup;
        /// <summary>
        /// Checks mapping items against the loaded schema, using the rule added in the constructor.
        /// </summary>
        public readonly Csc.Infrastructure.Validation.Generic.Validator<MappingsTableItem> MappingsTableItemValidator;


        [NotifyPropertyChanged(false)]
        public int DatabaseId
        {
            get { return _databaseId; }
            set
            {
                if (SetField(ref _databaseId, value))
                {
                    // UpdateDatabase runs before NotifyProperties, so Database, DbSchema and the
                    // lookup are already updated when the notification goes out.
                    UpdateDatabase(force: false);
                    NotifyProperties(fireChanging: false);
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public VMSTimeSeriesDatabases.Serialization.DbSchema DbSchema { get; private set; }

        [NotifyPropertyChanged(false)]
        public CentralServer.TimeSeriesDatabase Database { get; private set; }


        public bool DbFieldExists(string id, string tableName)
        {
            // A missing lookup or an unknown id both give false. Table names are compared ignoring
            // case.
            VMSTimeSeriesDatabases.Serialization.DbField dbField = this._dbFieldLookup?.GetValueOrDefault(id);

            return dbField != null
                && string.Equals(dbField.TableName, tableName, StringComparison.OrdinalIgnoreCase);
        }

        void UpdateDatabase(bool force)
        {
            if (force)
            {
                // refresh database since it's not "our" responsibility to do that.
                Globals.CurrentSession.DataReader.Refresh(new[] { CentralServer.CSObjectTypes.TimeSeriesDatabase });
            }
            // A null Database counts as id 0. For example, DatabaseId 5 with nothing loaded gives
            // 5 != 0 and loads, while DatabaseId 0 with nothing loaded skips the load.
            if (force || _databaseId != (this.Database?.Id ?? 0))
            {
                this.Database = Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.TimeSeriesDatabase>(DatabaseId);

                VMSTimeSeriesDatabases.Serialization.DbConfig dbConfig;
                // DbSchema is null when the database is not cached or its config does not
                // deserialize, and the lookup is then null too.
                this.DbSchema = this.Database == null ? null
                    : VMSTimeSeriesDatabases.Serialization.Serializer.TryDeserialize(this.Database.Config, out dbConfig) ? dbConfig.DbSchema : null;
                this._dbFieldLookup = this.DbSchema == null ? null : new VMSTimeSeriesDatabases.Serialization.DbFieldLookup(this.DbSchema);
            }
        }

        public DataSourceProfileEditDataContext()
        {
            this.MappingsTableItemValidator = new Csc.Infrastructure.Validation.Generic.Validator<MappingsTableItem>();
            // The rule is keyed on the RuleEditor.Type path and uses dnu as its check. Its message
            // fills {FieldName} with a fixed label.
            this.MappingsTableItemValidator.AddRule(
                "RuleEditor.Type",
                dnu,
                x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat).Replace("{FieldName}", "Database field"));
        }


        bool dnu(MappingsTableItem x)
        {
            // Every item passes while no schema lookup is loaded, and so does an item with no
            // database field id. Otherwise the id must be present in the lookup.
            if (this._dbFieldLookup != null)
            {
                return
                    x.RuleEditor?.DbField?.Id == null ? true
                    : this._dbFieldLookup.TryGetValue(x.RuleEditor.DbField.Id, out var _);
            }
            return true;
        }
    }
}
