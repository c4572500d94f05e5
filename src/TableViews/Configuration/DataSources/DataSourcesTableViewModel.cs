/*
 * Backs a configuration table that lists data sources, data source profiles and time-series
 * databases together, and lets the user create, edit, delete, export and import them.
 * GetResourceData fetches several object types from the server and flattens the three listed kinds
 * into one sorted row list. When the server data still matches the _lastResult snapshot, the
 * previous list is reused. Export looks up a selected profile, its linked database, or a selected
 * database in the session cache and writes the user's choice to a JSON file. Import reads such a
 * file, gives the objects fresh ids, folder, field ids and unique titles in Prepare, sends them in
 * one update request and refreshes the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport;
using VMSTimeSeriesDatabases.Serialization;
using UpdateRequest = CentralServer.UpdateRequest;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources
{
    [Id("{FE391FE7-869B-4B69-BB77-0C058F8E3E4F}")]
    public class DataSourcesTableViewModel : ConfigurationResourceTableViewModel<DataSourcesTableItem>
    {
        /// <summary>
        /// Snapshot of the last server data together with the sorted rows built from it;
        /// GetResourceData compares each new fetch against it to skip rebuilding, and clears it
        /// when a fetch returns null.
        /// </summary>
        private ItemsSnapshot _lastResult;

        public DataSourcesTableViewModel() : base(true, true)
        {
            // Each create action is bound to one object type through its ObjectTypesRestriction,
            // so data sources, profiles and databases each get their own create entry.
            Actions.Add(new UserAction(ExecuteCreateNewDataSourceCommand, CanExecuteCreateNewDataSourceCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DataSource).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions =
                {
                    new ObjectTypesRestriction(CSObjectTypes.DataSource)
                }
            });

            Actions.Add(new UserAction(ExecuteCreateNewDataSourceProfileCommand, CanExecuteCreateNewDataSourceProfileCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DataSourceProfile).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                Restrictions =
                {
                    new ObjectTypesRestriction(CSObjectTypes.DataSourceProfile)
                }
            });

            Actions.Add(new UserAction(ExecuteCreateNewDatabaseCommand, CanExecuteCreateNewDatabaseCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.TimeSeriesDatabase).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions =
                {
                    new ObjectTypesRestriction(CSObjectTypes.TimeSeriesDatabase)
                }
            });

            AddDefaultEditAction();

            // Import carries the data source restriction like the create action, but the file it
            // reads may hold a profile, a database or both; see ExecuteImportCommand.
            Actions.Add(new UserAction(ExecuteImportCommand, CanExecuteImportCommand)
            {
                Text = "Import",
                ActionType = UserActionType.Create,
                BindingOption = BindingOptions.Default,
                Restrictions =
                {
                    new ObjectTypesRestriction(CSObjectTypes.DataSource)
                }
            });

            // Whether export is enabled is decided by CanExecuteExportCommand, which accepts only
            // a single selected profile or database.
            Actions.Add(new UserAction(ExecuteExportCommand, CanExecuteExportCommand)
            {
                Text = "Export",
                ActionType = UserActionType.Other,
                BindingOption = BindingOptions.Default,
                Group = "ImportExport",
                Restrictions =
                {
                    new ObjectTypesRestriction(CSObjectTypes.DataSource)
                }
            });

            Actions.Add(new UserAction(ExecuteDeleteSelectedCommand, CanExecuteDeleteSelectedCommand)
            {
                ActionType = UserActionType.Delete
            });

            // Three filters split rows by kind and two split data sources by IsEnabled;
            // ComposeText puts the count it is given into a resource format string for the label.
            Filters.Add(new TableFilter<DataSourcesTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.DataSource,
                ComposeText = (count) => string.Format(Garvanex.Shell.Properties.Resources.DataSourcesTableViewModel_Filters_DataSource_Format, count)
            });

            Filters.Add(new TableFilter<DataSourcesTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.DataSourceProfile,
                ComposeText = (count) => string.Format(Garvanex.Shell.Properties.Resources.DataSourcesTableViewModel_Filters_DataSourceProfile_Format, count)
            });

            Filters.Add(new TableFilter<DataSourcesTableItem>
            {
                GetIsVisible = x => x.ItemType == ResourceType.TimeSeriesDatabase,
                ComposeText = (count) => string.Format(Garvanex.Shell.Properties.Resources.DataSourcesTableViewModel_Filters_Database_Format, count)
            });

            // Resource.Type is tested before the cast to DataSource, so the cast only runs on data
            // source rows; profiles and databases never match this filter or the next one.
            Filters.Add(new TableFilter<DataSourcesTableItem>
            {
                GetIsVisible = x => x.Resource.Type == ResourceType.DataSource && ((DataSource) x.Resource).IsEnabled,
                ComposeText = (count) => string.Format(Garvanex.Shell.Properties.Resources.DataSourcesTableViewModel_Filters_IsEnabled_Format, count)
            });

            Filters.Add(new TableFilter<DataSourcesTableItem>
            {
                GetIsVisible = x => x.Resource.Type == ResourceType.DataSource && !((DataSource) x.Resource).IsEnabled,
                ComposeText = (count) => string.Format(Garvanex.Shell.Properties.Resources.DataSourcesTableViewModel_Filters_IsDisabled_Format, count)
            });

            // The whole view is enabled only when the DataSources feature is in the global feature
            // set.
            IsEnabled = Globals.Features.Contains(Feature.DataSources);
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Folders and users are requested in the same fetch but produce no rows.
            var data = await GetServerDataAsync(new List<CSObjectTypes> {CSObjectTypes.DataSourceProfile, CSObjectTypes.DataSource, CSObjectTypes.Folder, CSObjectTypes.TimeSeriesDatabase, CSObjectTypes.User}, cancellationToken);

            // The field is copied to a local so the match check and the returned items come from
            // the same snapshot.
            var lastResult = _lastResult;
            
            // A null fetch drops the snapshot, so the next successful fetch always rebuilds the
            // rows.
            if (data == null)
            {
                _lastResult = null;
                return null;
            }

            // Matching data returns the cached rows with HasChanges = false, so nothing is
            // rebuilt.
            if (lastResult != null && lastResult.Match(data))
            {
                return new GetDataResponse(lastResult.Items) {IsSorted = true, HasChanges = false};
            }

            var dataSources = data.GetReadOnlyEntityMap<DataSource>();
            var dataSourceProfiles = data.GetReadOnlyEntityMap<DataSourceProfile>();
            var databases = data.GetReadOnlyEntityMap<TimeSeriesDatabase>();

            // Rows are appended data sources first, then profiles, then databases; Sort reorders
            // them and the response is marked IsSorted.
            var items = new List<DataSourcesTableItem>();
            items.AddRange(dataSources.Select(x => new DataSourcesTableItem(x.Value)));
            items.AddRange(dataSourceProfiles.Select(x => new DataSourcesTableItem(x.Value)));
            items.AddRange(databases.Select(x => new DataSourcesTableItem(x.Value)));

            Sort(ref items);

            // The snapshot keeps the already sorted list, which is why the reuse path can also
            // report IsSorted = true.
            _lastResult = new ItemsSnapshot(data, items);

            return new GetDataResponse(items) { IsSorted = true };
        }

        /// <summary>
        /// The three create commands and import always report that they can run.
        /// </summary>
        private bool CanExecuteCreateNewDatabaseCommand()
        {
            return true;
        }
        
        private bool CanExecuteCreateNewDataSourceCommand()
        {
            return true;
        }
        
        private bool CanExecuteCreateNewDataSourceProfileCommand()
        {
            return true;
        }
        
        /// <summary>
        /// Needs exactly one selected row that is a profile or a database. For example, selecting
        /// one profile and one database gives Length 2 and returns false; a single data source row
        /// also returns false.
        /// </summary>
        private bool CanExecuteExportCommand()
        {
            var selectedItems = GetSelectedItems().ToArray();

            if (selectedItems.Length != 1)
                return false;

            var item = selectedItems.First();

            if (item.ObjectType != CSObjectTypes.DataSourceProfile && item.ObjectType != CSObjectTypes.TimeSeriesDatabase)
                return false;

            return true;
        }
        
        private bool CanExecuteImportCommand()
        {
            return true;
        }
        
        /// <summary>
        /// Each create command starts resource creation for its type inside the current context's
        /// parent group and hands the dialog result to ProcessResult.
        /// </summary>
        private void ExecuteCreateNewDatabaseCommand()
        {
            var csObjectDialogResult = Utils.CreateResource<TimeSeriesDatabase>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup
            });

            ProcessResult(csObjectDialogResult);
        }

        private void ExecuteCreateNewDataSourceCommand()
        {
            var csObjectDialogResult = Utils.CreateResource<DataSource>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup
            });

            ProcessResult(csObjectDialogResult);
        }

        private void ExecuteCreateNewDataSourceProfileCommand()
        {
            var csObjectDialogResult = Utils.CreateResource<DataSourceProfile>(new ResourceContext
            {
                ParentGroup = Context.ParentGroup
            });

            ProcessResult(csObjectDialogResult);
        }
        
        private void ExecuteExportCommand()
        {
            // Returns quietly unless exactly one row is selected, the same check
            // CanExecuteExportCommand makes.
            var selectedItems = GetSelectedItems().ToArray();

            if (selectedItems.Length != 1)
                return;

            var item = selectedItems.First();
            // Collects what the user keeps selected in the dialog; it stays empty when the dialog
            // is cancelled or nothing is chosen, and then no file dialog appears.
            var objects = new List<ICSObject>();

            // A data source row matches neither case, so objects stays empty and the method
            // returns before the file dialog.
            switch (item.CsObject)
            {
                case TimeSeriesDatabase timeSeriesDatabase:
                {
                    var vm = new ImportExportDialogViewModel
                    {
                        Caption = "Export",
                        Heading = "Export"
                    };
                    // A database row has no profile to offer, so the dialog gets null in the
                    // profile slot.
                    vm.SetItems(null, timeSeriesDatabase);

                    var imd = new ImportExportView
                    {
                        ViewModel = vm
                    };

                    if (!DialogUtils.ShowDialogView(imd))
                        return;

                    if (vm.IsDatabaseSelected)
                        objects.Add(((TimeSeriesDatabase)Globals.CurrentSession.DataReader.GetCachedItem<TimeSeriesDatabase>(item.Id)).CloneEx());

                    break;
                }
                case DataSourceProfile dataSourceProfile:
                {
                    var vm = new ImportExportDialogViewModel
                    {
                        Caption = "Export",
                        Heading = "Export"
                    };
                    // DatabaseId 0 means the profile links no database, so no cache lookup is made
                    // and the dialog gets null.
                    var database = dataSourceProfile.DatabaseId == 0 ? null : Globals.CurrentSession.DataReader.GetCachedItem<TimeSeriesDatabase>(dataSourceProfile.DatabaseId);
                    
                    vm.SetItems(dataSourceProfile, database);

                    var imd = new ImportExportView
                    {
                        ViewModel = vm
                    };

                    if (!DialogUtils.ShowDialogView(imd))
                        return;

                    if (vm.IsDataSourceSelected)
                        objects.Add(((DataSourceProfile)Globals.CurrentSession.DataReader.GetCachedItem<DataSourceProfile>(item.Id)).CloneEx());

                    // The database is added only when the profile links one and the user kept it
                    // selected; with both chosen the profile is first in objects and so names the
                    // default file.
                    if (dataSourceProfile.DatabaseId != 0 && vm.IsDatabaseSelected)
                        objects.Add(((TimeSeriesDatabase)Globals.CurrentSession.DataReader.GetCachedItem<TimeSeriesDatabase>(dataSourceProfile.DatabaseId)).CloneEx());

                    break;
                }
            }

            if (!objects.Any())
                return;

            var saveFileDialog = new SaveFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = Resources.FileOpen_Filter_JSON,
                FilterIndex = 1,
                FileName = $"{((IResource)objects.First()).Title}.json",
                OverwritePrompt = true
            };

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;

            var filename = saveFileDialog.FileName;

            // The serialized export becomes the whole file content, replacing anything already in
            // the file.
            var dataString = Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport.Helpers.SerializeConfigurationExport(objects);

            System.IO.File.WriteAllText(filename, dataString);
        }
        
        /// <summary>
        /// Reads a JSON export, keeps at most one profile and one database from it, gives them new
        /// identities in Prepare and saves both in one update request. After the refresh, focus
        /// goes to the new profile, or to the new database when the file held no profile.
        /// </summary>
        private async void ExecuteImportCommand()
        {
            var imd = new OpenFileDialog
            {
                Title = Resources.FileOpen_JSON_file,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                Filter = Resources.FileOpen_Filter_JSON,
                FilterIndex = 1,
                CheckFileExists = true
            };

            if (imd.ShowDialog() != DialogResult.OK)
                return;

            var filename = imd.FileName;

            if (!System.IO.File.Exists(filename))
                return;

            var jsonString = System.IO.File.ReadAllText(filename);

            // A parse failure shows a warning and stops before anything is sent to the server.
            if (!Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport.Helpers.TryDeserializeConfigurationExport(jsonString, out var items))
            {
                DialogUtils.ShowWarning("Failed to parse configuration.");
                return;
            }

            // Only the first object of each type is used; any further profiles or databases in the
            // file are ignored.
            var importedDataSourceProfile = items.OfType<DataSourceProfile>().FirstOrDefault();
            var importedTimeSeriesDatabase = items.OfType<TimeSeriesDatabase>().FirstOrDefault();

            TimeSeriesDatabase dataToImportTimeSeriesDatabase = null;
            DataSourceProfile dataToImportDataSourceProfile = null;

            // Either object may be missing; the branches carry over whichever ones were found.
            if (importedTimeSeriesDatabase != null && importedDataSourceProfile != null)
            {
                dataToImportTimeSeriesDatabase = importedTimeSeriesDatabase;
                dataToImportDataSourceProfile = importedDataSourceProfile;
            }
            else if (importedTimeSeriesDatabase != null)
            {
                dataToImportTimeSeriesDatabase = importedTimeSeriesDatabase;
            }
            else if (importedDataSourceProfile != null)
            {
                dataToImportDataSourceProfile = importedDataSourceProfile;
            }

            // A file holding neither type, for example only unknown entries, ends the import
            // without a message.
            if (dataToImportTimeSeriesDatabase == null && dataToImportDataSourceProfile == null)
                return;

            // Prepare must run before the request is built, so the request objects carry the new
            // ids, folder and rewritten configs.
            Prepare(dataToImportDataSourceProfile, dataToImportTimeSeriesDatabase);

            var request = new UpdateRequest();

            // The database goes into the request before the profile that points at it through
            // DatabaseId.
            if (dataToImportTimeSeriesDatabase != null)
                request.UpdateRequestObjects.Add(dataToImportTimeSeriesDatabase.ToUpdateRequestObject());

            if (dataToImportDataSourceProfile != null)
                request.UpdateRequestObjects.Add(dataToImportDataSourceProfile.ToUpdateRequestObject());
            
            var result = Utils.UpdateObjects(request);

            // A null result or any error code ends the import without refreshing the table.
            if (result == null || result.ErrorCode != ErrorCode.NoError)
                return;

            // The id assigned in Prepare is looked up in result.Map; when it is absent updatedId
            // stays 0 and no row is focused.
            var id = dataToImportDataSourceProfile != null ? dataToImportDataSourceProfile.Id : dataToImportTimeSeriesDatabase.Id;

            result.Map.TryGetValue(id, out var updatedId);

            await RefreshAsync().ConfigureAwait(false);

            if (updatedId != 0)
                SetFocusedItemTask(updatedId);
        }

        /// <summary>
        /// Turns imported objects into new objects for this session. Both get a new id and the
        /// default folder; a database also gets a new system id, starts disabled and has every
        /// non-system field renamed to a new id. Profile rules that pointed at a renamed field are
        /// retargeted to its new id, so the profile config is read before the field loop and
        /// written back after it.
        /// </summary>
        private void Prepare(DataSourceProfile dataSourceProfile, TimeSeriesDatabase timeSeriesDatabase)
        {
            // Null when no profile is being imported; the field loop then renames fields without
            // touching any rules.
            var profileConfig = dataSourceProfile?.GetConfigAsPos();

            if (timeSeriesDatabase != null)
            {
                timeSeriesDatabase.Id = Globals.CurrentSession.IdGenerator.GetNextId();
                timeSeriesDatabase.FolderId = Globals.CurrentSession.DefaultFolderId;
                timeSeriesDatabase.SystemId = Guid.NewGuid().ToString("N");
                timeSeriesDatabase.IsEnabled = false;

                var dbConfig = Serializer.Deserialize<DbConfig>(timeSeriesDatabase.Config);

                foreach (var table in dbConfig.DbSchema.Tables)
                {
                    foreach (var field in table.Fields)
                    {
                        if (!field.IsSystem)
                        {
                            var id = field.Id;
                            // New ids are upper-case GUID strings in the hyphenated form, and rule
                            // field ids are compared case-insensitively, so a rule holding the old
                            // id in lower case is still retargeted.
                            var newId = Guid.NewGuid().ToString().ToUpper();

                            field.Id = newId;

                            if (profileConfig != null)
                            {
                                foreach (var rule in profileConfig.Rules)
                                {
                                    if (rule.DbField != null && string.Equals(rule.DbField.Id, id, StringComparison.OrdinalIgnoreCase))
                                        rule.DbField.Id = newId;
                                }
                            }
                        }
                    }
                }

                // The config is re-serialized with the new field ids, and ClientConfig is rebuilt
                // from the same schema so both hold matching field ids.
                timeSeriesDatabase.Config = Serializer.Serialize(dbConfig);

                var clientConfig = new ClientConfig
                {
                    DataSchema = dbConfig.DbSchema?.ToDataSchema()
                };

                timeSeriesDatabase.ClientConfig = Serializer.Serialize(clientConfig);
            }

            if (dataSourceProfile != null)
            {
                dataSourceProfile.Id = Globals.CurrentSession.IdGenerator.GetNextId();
                dataSourceProfile.FolderId = Globals.CurrentSession.DefaultFolderId;
                // The profile is linked to the newly assigned database id, or to 0 when the file
                // held only a profile; the DatabaseId read from the file is never kept.
                dataSourceProfile.DatabaseId = timeSeriesDatabase != null ? timeSeriesDatabase.Id : 0;
                // Writes back the config whose rule field ids were rewritten in the loop above.
                dataSourceProfile.SetPosConfig(profileConfig);
            }

            // Titles are made unique against a deep copy of the cached databases and profiles.
            // Each imported object is added to the copy before its own title is updated, so the
            // database title is chosen with the imported profile already present.
            var cache = Globals.CurrentSession.DataReader.DeepCopyCache(new[] { CSObjectTypes.TimeSeriesDatabase, CSObjectTypes.DataSourceProfile});
            var helper = new ResourceNamingHelper(cache);

            if (dataSourceProfile != null)
            {
                cache.AddItem(dataSourceProfile);
                helper.UpdateTitle(dataSourceProfile);
            }

            if (timeSeriesDatabase != null)
            {
                cache.AddItem(timeSeriesDatabase);
                helper.UpdateTitle(timeSeriesDatabase);
            }
        }
    }
}
