/*
 * Edits the schema of a time-series database through a nested DbSchemaViewModel, reading from and
 * writing to the DbConfig held by the parent TimeSeriesDatabaseViewModel. Load merges the stored
 * schema with the default schema for the editor and keeps the stored schema as the baseline. The
 * change check compares a freshly saved schema against that baseline. Save writes the schema back
 * and rebuilds the parent's ClientConfig from it.
 */
using System;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase;
using VMSTimeSeriesDatabases.Serialization;

namespace Garvanex.Shell.ViewModels.Concrete.TimeSeriesDatabase
{
    using Garvanex.Shell.Views.DetailViews;

    public class TimeSeriesDatabaseConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private CentralServer.TimeSeriesDatabase _resource;
        /// <summary>
        /// The schema as found in the parent's DbConfig, or null if there is none. It is not the
        /// merged schema shown in the editor.
        /// </summary>
        private DbSchema _oldDbSchema;

        public TimeSeriesDatabaseConfigurationViewModel()
        {
            DbSchemaViewModel = new DbSchemaViewModel();
            RegisterSubModel(() => DbSchemaViewModel);

            RegisterGetIsChangedDelegate(() =>
            {
                // Save builds a new schema from the editor state on every change check.
                var newDbSchema = DbSchemaViewModel?.Save();

                if (_oldDbSchema == null && newDbSchema == null)
                {
                    return false;
                }

                // Example: a stored schema with nothing coming back from the editor, or the
                // reverse, counts as changed. When both exist, DbSchema.Equals decides.
                if (_oldDbSchema == null && newDbSchema != null || _oldDbSchema != null && newDbSchema == null)
                {
                    return true;
                }

                // Check if the two objects are the same
                return !newDbSchema.Equals(_oldDbSchema);
            });
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        public DbSchemaViewModel DbSchemaViewModel { get; private set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // The clone is private, so Save can tell by reference whether it was handed this same
            // instance.
            _resource = (CentralServer.TimeSeriesDatabase)((ICloneable)resource).Clone();
            var tsdb = (TimeSeriesDatabaseViewModel)ParentViewModel;
            _oldDbSchema = tsdb.DbConfig?.DbSchema;

            // A database with no stored schema starts from the default schema alone.
            var dbSchema = _oldDbSchema == null ?
                DbSchema.GetDefaultSchema() :
                DbSchema.Merge(DbSchema.GetDefaultSchema(), _oldDbSchema);
            DbSchemaViewModel.Load(dbSchema);
            IsNew = _resource.IsNew();
            this.ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // The check is by reference equality, so only the cloned instance is skipped.
            if (resource == _resource)
            {
                return;
            }

            var tsdb = (TimeSeriesDatabaseViewModel)ParentViewModel;

            // Requires the parent's DbConfig to be non-null, otherwise this throws
            // NullReferenceException.
            tsdb.DbConfig.DbSchema = DbSchemaViewModel.Save();
            // ClientConfig is replaced as a whole. Its DataSchema is null when the saved schema is
            // null.
            tsdb.ClientConfig = new ClientConfig
            {
                DataSchema = tsdb.DbConfig.DbSchema?.ToDataSchema()
            };
        }
    }
}
