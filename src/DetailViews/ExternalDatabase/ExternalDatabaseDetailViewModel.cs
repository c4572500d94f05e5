/*
 * Backs an editor page for an external database record. Load clones the given resource, unpacks
 * its serialized VAHistoryConfiguration into bindable properties and resets change tracking; Save
 * writes the edited values back, serialized again, into a different resource instance. Six
 * commands share one _isExecuting flag, so only one runs at a time. Each command that reaches the
 * server builds a VAHistoryCommandRequest from the current properties, sends it as JSON through
 * TestExternalDatabaseConfiguration on the server taken from the parent view model's context, and
 * reports the JSON reply in a dialog. Constructor validation rules bound the retention values by
 * the loaded ExternalDatabaseType, and Initialize separately asks the data manager whether .NET
 * 4.8.0 is installed.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common.ExternalDatabases;
using Csc.Views;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using VMSManagedDatabases.Serialization;
using DialogResult = System.Windows.Forms.DialogResult;
using DatabaseType = Garvanex.Shell.Views.Common.ExternalDatabases.DatabaseType;

namespace Garvanex.Shell.Views.DetailViews.ExternalDatabase
{
    public class ExternalDatabaseDetailViewModel: GarvanexPageViewModel, ITitleProvider, ICSObjectPageViewModel
    {
        /// <summary>
        /// Opaque connection payload from the setup dialog's Connection.GetData. It is never shown;
        /// it is only carried into VAHistoryConfiguration.Data on Save and handed back to the setup
        /// dialog and to GetDisplayConnectionString so they can rebuild the connection details.
        /// </summary>
        [TrackChanges]
        private string _connectionData;
        /// <summary>
        /// Busy flag shared by all six commands. Each Execute method returns at once while it is
        /// set, and every CanExecute method returns false, so a second command cannot start while
        /// another awaits the server or a dialog.
        /// </summary>
        private bool _isExecuting;
        /// <summary>
        /// Private clone made in Load. Save compares its target against this reference and
        /// IsTitleEditable reads it, so both require Load to have run first.
        /// </summary>
        private CentralServer.ExternalDatabase _resource;

        #region Property change handling: Title

        private string _title;


        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Title
        {
            get => _title;
            set
            {
                // Update runs only when SetField reports that the stored value changed, so
                // assigning the same value again does nothing. The other settable properties below
                // follow the same pattern.
                if (PropertyChangedNotifier.SetField(ref _title, value)) Update();
            }
        }

        #endregion Property change handling: Title


        /// <summary>
        /// Pairs each command with its execute and can-execute method and registers the validation
        /// rules. The rules read properties when they are checked, so their outcome follows
        /// whatever Load or the user has set since.
        /// </summary>
        public ExternalDatabaseDetailViewModel()
        {
            SetupConnectionCommand = new HardCommand(ExecuteSetupConnectionCommand, CanExecuteSetupConnectionCommand);
            TestConnectionCommand = new HardCommand(ExecuteTestConnectionCommand, CanExecuteTestConnectionCommand);
            TestDatabaseCommand = new HardCommand(ExecuteTestDatabaseCommand, CanExecuteTestDatabaseCommand);
            CreateDatabaseCommand = new HardCommand(ExecuteCreateDatabaseCommand, CanExecuteCreateDatabaseCommand);
            ResetDatabaseCommand = new HardCommand(ExecuteResetDatabaseCommand, CanExecuteResetDatabaseCommand);
            RepairDatabaseCommand = new HardCommand(ExecuteRepairDatabaseCommand, CanExecuteRepairDatabaseCommand);
            // The title must contain a non-whitespace character in every case, even when
            // DatabaseType is None.
            AddValidationRule<ExternalDatabaseDetailViewModel, string>(() => Title,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat), ValidationSeverity.Critical);
            // Days to keep are checked only when a database type is chosen. The lower bound of 0
            // is what rejects negative day counts.
            AddValidationRule<ExternalDatabaseDetailViewModel, int >(() => MaxDaysToKeep,
                () => this,
                x => DatabaseType == DatabaseType.None || x.MaxDaysToKeep.IsInRange(0, Int32.MaxValue),
                x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat), ValidationSeverity.Critical);
            // Record limits depend on ExternalDatabaseType. For Server the count must lie between
            // 10000 and 10000000, so 5000 fails and the error text shows both bounds. For any
            // other type the bounds are 0 and long.MaxValue. The rule is skipped when DatabaseType
            // is None.
            AddValidationRule<ExternalDatabaseDetailViewModel, long>(() => MaxRecordsToKeep,
                () => this,
                x => DatabaseType == DatabaseType.None || x.MaxRecordsToKeep.IsInRange(x.GetMinRecordsToKeep(), x.GetMaxRecordsToKeep()),
                x => string.Format(Resources.GenericValidation_FieldMustBeInRange_ErrorFormat, x.GetMinRecordsToKeep(), x.GetMaxRecordsToKeep()), ValidationSeverity.Critical);
            // None and BuiltIn pass with an empty connection string; every other type needs a
            // non-whitespace value.
            AddValidationRule<ExternalDatabaseDetailViewModel, string>(() => ConnectionString,
                () => this,
                x => DatabaseType == DatabaseType.None || DatabaseType == DatabaseType.BuiltIn || 
                     !string.IsNullOrWhiteSpace(x.ConnectionString),
                x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat), ValidationSeverity.Critical);
        }

        /// <summary>
        /// Lower bound for MaxRecordsToKeep: 10000 when the loaded resource is a Server database,
        /// otherwise 0. ExternalDatabaseType is set only in Load, so before Load it holds the
        /// enum's default value.
        /// </summary>
        private long GetMinRecordsToKeep()
        {
            if (ExternalDatabaseType == CentralServer.ExternalDatabase.ExternalDatabaseType.Server) return 10000;
            return 0;
        }

        /// <summary>
        /// Upper bound paired with GetMinRecordsToKeep: 10000000 for Server, otherwise
        /// long.MaxValue. This leaves non-server counts effectively unbounded above.
        /// </summary>
        private long GetMaxRecordsToKeep()
        {
            if (ExternalDatabaseType == CentralServer.ExternalDatabase.ExternalDatabaseType.Server) return 10000000;
            return long.MaxValue;
        }

        #region Property change handling: IsNew

        /// <summary>
        /// Filled from the cloned resource in Load before ResetChanges runs.
        /// </summary>
        [TrackChanges]
        public bool IsNew { get; set; }


        #endregion Property change handling: IsNew

        #region Property change handling: IsServiceAvailable

        /// <summary>
        /// Set only by Initialize; true when .NET 4.8.0 is reported as installed.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsServiceAvailable { get; private set; }

        #endregion Property change handling: IsServiceAvailable

        #region Property change handling: Warning

        /// <summary>
        /// HTML fragment built by Initialize: a warning image tag, a space and the escaped
        /// unavailability text. It is null when the framework check passed.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Warning { get; private set; }

        #endregion Property change handling: Warning

        #region Property change handling: ConnectionString

        private string _connectionString;


        /// <summary>
        /// Plain connection string sent in every request configuration.
        /// ExecuteSetupConnectionCommand replaces it through its backing field, together with the
        /// type, data and display text.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string ConnectionString
        {
            get => _connectionString;
            set
            {
                if (PropertyChangedNotifier.SetField(ref _connectionString, value)) Update();
            }
        }

        #endregion Property change handling: ConnectionString

        #region Property change handling: DisplayConnectionInfo

        private string _displayConnectionInfo;


        /// <summary>
        /// Summary text with one line naming the type and, for any type but None, a second line
        /// with the setup dialog's display form of the connection. GetDisplayConnectionString
        /// builds it on Load, and the setup command builds it inline.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string DisplayConnectionInfo
        {
            get => _displayConnectionInfo;
            set
            {
                if (PropertyChangedNotifier.SetField(ref _displayConnectionInfo, value)) Update();
            }
        }

        #endregion Property change handling: DisplayConnectionInfo

        #region Property change handling: CreateDatabaseCommand

        public ICommand CreateDatabaseCommand { get; }

        #endregion Property change handling: CreateDatabaseCommand

        #region Property change handling: DatabaseType

        private DatabaseType _databaseType;


        /// <summary>
        /// Selected engine. None turns off validation of the retention values and the connection
        /// string, makes Save clear the configuration and disable the record, and makes the setup
        /// command skip its test. BuiltIn blocks the setup command.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public DatabaseType DatabaseType
        {
            get => _databaseType;
            set
            {
                if (PropertyChangedNotifier.SetField(ref _databaseType, value)) Update();
            }
        }

        #endregion Property change handling: DatabaseType

        #region Property change handling: IsEnabled

        private bool _isEnabled;


        /// <summary>
        /// Saved only when a database type is chosen. The setup command sets it to true for any
        /// type but None and to false for None.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (PropertyChangedNotifier.SetField(ref _isEnabled, value)) Update();
            }
        }

        #endregion Property change handling: IsEnabled

        #region Property change handling: MaxDaysToKeep

        private int _maxDaysToKeep;


        /// <summary>
        /// Sent with every request and saved in the configuration; validated only when a database
        /// type is chosen.
        /// </summary>
        [TrackChanges]
        public int MaxDaysToKeep
        {
            get => _maxDaysToKeep;
            set
            {
                if (PropertyChangedNotifier.SetField(ref _maxDaysToKeep, value)) Update();
            }
        }

        #endregion Property change handling: MaxDaysToKeep

        #region Property change handling: MaxRecordsToKeep

        private long _maxRecordsToKeep;


        /// <summary>
        /// Validated against the bounds from GetMinRecordsToKeep and GetMaxRecordsToKeep, which
        /// change with the loaded ExternalDatabaseType.
        /// </summary>
        [TrackChanges]
        public long MaxRecordsToKeep
        {
            get => _maxRecordsToKeep;
            set
            {
                if (PropertyChangedNotifier.SetField(ref _maxRecordsToKeep, value)) Update();
            }
        }

        #endregion Property change handling: MaxRecordsToKeep

        #region Property change handling: ResetDatabaseCommand

        public ICommand ResetDatabaseCommand { get; }

        #endregion Property change handling: ResetDatabaseCommand

        #region Property change handling: SetupConnectionCommand

        public ICommand SetupConnectionCommand { get; }

        #endregion Property change handling: SetupConnectionCommand

        #region Property change handling: TestConnectionCommand

        public ICommand TestConnectionCommand { get; }

        #endregion Property change handling: TestConnectionCommand

        #region Property change handling: TestDatabaseCommand

        public ICommand TestDatabaseCommand { get; }

        #endregion Property change handling: TestDatabaseCommand

        #region Property change handling: RepairDatabaseCommand

        public ICommand RepairDatabaseCommand { get; }

        #endregion Property change handling: RepairDatabaseCommand

        #region Property change handling: IsTitleEditable

        /// <summary>
        /// False for system objects. It is computed from _resource on every read, so it requires
        /// Load to have set that field.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsTitleEditable => !_resource.IsSystemObject;

        #endregion Property change handling: IsTitleEditable  

        #region Property change handling: ExternalDatabaseType

        /// <summary>
        /// Type of the loaded resource, copied in Load. It only selects the record-count bounds;
        /// every server call in this class passes ExternalDatabaseType.Server regardless of it.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public CentralServer.ExternalDatabase.ExternalDatabaseType ExternalDatabaseType { get; private set; }

        #endregion Property change handling: ExternalDatabaseType

        #region Load/save handling

        /// <summary>
        /// Works on a clone, so edits stay off the caller's object until Save writes them into the
        /// instance it is given. The configuration falls back to defaults when the stored string is
        /// blank, fails to deserialize, or deserializes to null, so an unreadable setting opens as
        /// an empty editor instead of failing.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            // The resource must implement ICloneable and its clone must be a
            // CentralServer.ExternalDatabase; otherwise one of the casts throws.
            _resource = (CentralServer.ExternalDatabase)((ICloneable)resource).Clone();
            var externalDatabase = _resource;

            // Drives the record-count bounds that the MaxRecordsToKeep validation rule reads.
            ExternalDatabaseType = externalDatabase.Type;

            VAHistoryConfiguration configuration;
            if (!string.IsNullOrWhiteSpace(externalDatabase.Configuration))
            {
                try
                {
                    configuration = Serializer.Deserialize<VAHistoryConfiguration>(externalDatabase.Configuration);
                }
                catch (Exception)
                {
                    configuration = new VAHistoryConfiguration();
                }
            }
            else
            {
                configuration = new VAHistoryConfiguration();
            }
            // A successful deserialize can still yield null, and this line covers that case as
            // well.
            if (configuration == null) configuration = new VAHistoryConfiguration();

            Title = externalDatabase.Title;
            IsEnabled = externalDatabase.IsEnabled;
            ConnectionString = configuration.ConnectionString;
            // Assigned before GetDisplayConnectionString runs, because that method formats its
            // heading from this property rather than from its argument.
            DatabaseType = configuration.DatabaseType.ToDatabaseType();
            MaxDaysToKeep = configuration.MaxDaysToKeep;
            MaxRecordsToKeep = configuration.MaxRecordsToKeep;
            // Written straight to the field; _connectionData has no setter and so triggers no
            // Update.
            _connectionData = configuration.Data;
            DisplayConnectionInfo = GetDisplayConnectionString(configuration);
            IsNew = _resource.IsNew();

            // Called after every assignment above, so the loaded values become the baseline for
            // the [TrackChanges] members.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Copies the edited values into the given resource. Title is always copied; the
        /// configuration and IsEnabled depend on whether a database type is chosen.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Returns without writing when handed the very instance held in _resource, so Save
            // never changes the private clone.
            if (resource == _resource) return;

            var saveCopy = (CentralServer.ExternalDatabase)resource;
            saveCopy.Title = Title;


            if (DatabaseType != DatabaseType.None)
            {
                // Rebuilt from the properties on every save, so only these five fields are stored.
                // Data carries _connectionData through unchanged.
                var configuration = new VAHistoryConfiguration
                {
                    DatabaseType = DatabaseType.ToDatabaseType(), 
                    ConnectionString = ConnectionString,
                    MaxDaysToKeep = MaxDaysToKeep,
                    MaxRecordsToKeep = MaxRecordsToKeep,
                    Data = _connectionData
                };
                // Stored as a serialized string, the form that Load reads back with
                // Serializer.Deserialize.
                saveCopy.Configuration = Serializer.Serialize(configuration);
                // The record is enabled only if IsEnabled is on; inside this branch the type check
                // always holds.
                saveCopy.IsEnabled = DatabaseType != DatabaseType.None && IsEnabled;

            }
            else
            {
                // For None the stored configuration is removed and the record disabled, whatever
                // IsEnabled says.
                saveCopy.Configuration = null;
                saveCopy.IsEnabled = false;
            }

            
        }

        #endregion Load/save handling

        /// <summary>
        /// Blocks the calling thread with WaitSync until the data manager reports the installed
        /// .NET versions. An exception from that call propagates to the caller of Initialize.
        /// </summary>
        public override void Initialize()
        {
            var director = Globals.CurrentSession.Connection.DataManager;
            var result = director.DoClientAsync(client => client.GetNetVersions()).WaitSync();
            var isOk = result.IsInstalled(NetVersionData.Version.NET_4_8_0);
            
            IsServiceAvailable = isOk;
            // The resource text is HTML-escaped before it is appended after the image tag, so its
            // characters are shown as text and not read as markup.
            Warning = isOk ? null : Csc.Infrastructure.Tools.DxHtmlTools.AppendImageTag("", ImageType.Warning_16x16) + " " + Csc.Infrastructure.Tools.DxHtmlTools.EscapeHtmlTags(Resources.ExternalDatabaseDetailViewModel_Service_unavailable_No_framework_4_8);
        }
        

        #region Command handling

        /// <summary>
        /// Create, repair, reset and both test commands are available whenever no command is
        /// running.
        /// </summary>
        private bool CanExecuteCreateDatabaseCommand()
        {
            return !_isExecuting;
        }

        private bool CanExecuteRepairDatabaseCommand()
        {
            return !_isExecuting;
        }

        private bool CanExecuteResetDatabaseCommand()
        {
            return !_isExecuting;
        }

        private bool CanExecuteSetupConnectionCommand()
        {
            // Setup is also blocked for BuiltIn, so the setup dialog cannot be opened while
            // BuiltIn is selected.
            return !_isExecuting && DatabaseType != DatabaseType.BuiltIn;
        }

        private bool CanExecuteTestConnectionCommand()
        {
            return !_isExecuting;
        }

        private bool CanExecuteTestDatabaseCommand()
        {
            return !_isExecuting;
        }

        /// <summary>
        /// Asks the server to create the schema for the current settings and returns the parsed
        /// reply. The int that the server call yields is a status code; anything but 0 becomes a
        /// CSException, which the calling command shows in its exception dialog. The request
        /// configuration omits Data, so only the connection string and type describe the database.
        /// </summary>
        private async Task<CommandResponse> CreateSchema()
        {
            
            var requestConfiguration = new VAHistoryConfiguration()
            {
                DatabaseType = this.DatabaseType.ToDatabaseType(),
                ConnectionString = this.ConnectionString,
                MaxDaysToKeep = MaxDaysToKeep,
                MaxRecordsToKeep = MaxRecordsToKeep
            };
            var request = new VAHistoryCommandRequest
            {
                RequestGuid = Guid.NewGuid(),
                Configuration = requestConfiguration,
                RequestType = DatabaseCommandRequestType.CreateDatabaseSchema,
                SystemId = Globals.CurrentSession.SystemId
            };

            // The whole request, configuration included, travels as one JSON string made by the
            // same Serializer that Load and Save use.
            var requestJson = Serializer.Serialize(request);
            string responseJson = null;
            
            // Targets the server of the parent view model's resource context and falls back to
            // BuiltInResources.CenralServerId when any link in that chain is null. The direct cast
            // throws if ParentViewModel is non-null but does not implement
            // IResourceContextProvider.
            var serverId = ((IResourceContextProvider)this.ParentViewModel)?.Context?.Server?.Id ?? BuiltInResources.CenralServerId;
            // responseJson is an out argument inside the lambda, so the captured local is filled
            // only when the server call runs. It must be read after the task has been awaited.
            var task = ServerHelpers.ExecuteAsync<int>(serverId,
                connection => connection.DataManager.DoAsync(s =>
                        s.TestExternalDatabaseConfiguration(CentralServer.ExternalDatabase.ExternalDatabaseType.Server,
                            ConfigurationTestRequestType.ExecuteDatabaseCommand, requestJson, out responseJson), CancellationToken.None));

            // The first await shows progress until the task finishes. The second await then reads
            // the result of the finished task without running the call again.
            await task.DoWithUiProgressAsync(Resources.ExternalDatabaseDetailViewModel_CreateSchema, Resources.ExternalDatabaseDetailViewModel_CreateSchema, null);
            var response = await task;
            if (response != 0)
            {
                // Thrown before responseJson is read, so a failed call never reaches
                // deserialization.
                throw new CSException(response);
            }

            return Serializer.Deserialize<CommandResponse>(responseJson);
        }

        /// <summary>
        /// Runs as async void, so this try/catch is the only handler for its exceptions. Any
        /// failure, including a non-zero server code from CreateSchema, ends in the exception
        /// dialog. Returning after a declined confirmation still passes through finally, which
        /// clears the busy flag.
        /// </summary>
        private async void ExecuteCreateDatabaseCommand()
        {
            // Rejects re-entry even if the command is invoked while CanExecute reports false.
            if (_isExecuting) return;
            _isExecuting = true;
            // This Update and the one in finally bracket the whole run, confirmation dialog
            // included.
            Update();

            try
            {
                var result = DialogUtils.ShowConfirmation(
                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Create_schema_question,
                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_New_tables_will_be_created,
                    Garvanex.Shell.Properties.Resources.Dialog_Caption_Confirmation, MessageBoxIcon.Question);
                if (result != DialogResult.Yes) return;

                var response= await CreateSchema();
                ProcessCreateSchemaResponse(response);
            }
            catch (Exception ex)
            {
                DialogUtils.ShowExceptionDialog(ex);
            }
            finally
            {
                _isExecuting = false;
                Update();
            }
            
        }
        /// <summary>
        /// Same shape as the create command, but it sends UseDatabaseSchema through UseSchema and
        /// reports the result through ProcessUseSchemaResponse.
        /// </summary>
        private async void ExecuteRepairDatabaseCommand()
        {
            if (_isExecuting) return;
            _isExecuting = true;
            Update();

            try
            {
                var result = DialogUtils.ShowConfirmation(
                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Repair_database_question,
                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_External_database_will_be_repaired,
                    Garvanex.Shell.Properties.Resources.Dialog_Caption_Confirmation, MessageBoxIcon.Question);
                if (result != DialogResult.Yes) return;

                var response = await UseSchema();
                ProcessUseSchemaResponse(response);
            }
            catch (Exception ex)
            {
                DialogUtils.ShowExceptionDialog(ex);
            }
            finally
            {
                _isExecuting = false;
                Update();
            }
        }        
        /// <summary>
        /// Same shape as the create command, but it sends ResetDatabaseSchema through ResetSchema
        /// after a warning confirmation.
        /// </summary>
        private async void ExecuteResetDatabaseCommand()
        {
            
            if (_isExecuting) return;
            _isExecuting = true;
            Update();

            try
            {
                var result = DialogUtils.ShowConfirmation(
                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Reset_database_question,
                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Reset_database_Warn,
                    Garvanex.Shell.Properties.Resources.Dialog_Caption_Confirmation, MessageBoxIcon.Question);
                if (result != DialogResult.Yes) return;

                var response = await ResetSchema();
                ProcessResetSchemaResponse(response);
            }
            catch (Exception ex)
            {
                DialogUtils.ShowExceptionDialog(ex);
            }
            finally
            {
                _isExecuting = false;
                Update();
            }
        }

        /// <summary>
        /// Lets the user pick the engine and connection in DatabaseSetupView and, unless None is
        /// chosen, tests the new settings at once. The dialog's choices are stored before the
        /// server call, so they are kept even if the test then fails or throws.
        /// </summary>
        private async void ExecuteSetupConnectionCommand()
        {
            if (_isExecuting) return;
            _isExecuting = true;
            Update();

            try
            {
                // The dialog offers four engines. It starts on the current type and, when it has a
                // connection editor, on the saved connection data.
                var viewModel = new DatabaseSetupViewModel(new[] { DatabaseType.SqlServer, DatabaseType.PostgreSql, DatabaseType.MySql, DatabaseType.Sqlite })
                {
                    DatabaseType = DatabaseType
                };
                // Connection may be null. In that case the saved data is not passed in, and the
                // values read back below are null.
                viewModel.Connection?.SetData(_connectionData);
                var result = DialogUtils.ShowDialogView(new DatabaseSetupView { ViewModel = viewModel });
                // The dialog result is cast to bool, and anything other than true counts as cancel
                // and leaves every setting untouched.
                if ((bool) result != true) return;

                var connectionString = viewModel.Connection?.GetConnectionString();
                var connectionData = viewModel.Connection?.GetData();
                var type = viewModel.DatabaseType;

                // The same two-line summary that GetDisplayConnectionString builds, formatted here
                // with the type picked in the dialog.
                var info = string.Format(Resources.ExternalDatabaseDetailViewModel_GetDisplayConnectionString_Database, type);
                if (type != DatabaseType.None)
                {
                    info += Environment.NewLine + Resources.ExternalDatabaseDetailViewModel_Connection_string
                            +  viewModel.Connection?.GetDisplayConnectionInfo();
                }

                // The backing fields are written directly, which skips their setters and per-field
                // Update calls; a single Update follows. connectionString may be null when the
                // dialog had no Connection editor.
                _connectionString = connectionString;
                _connectionData = connectionData;
                _databaseType = type;
                _displayConnectionInfo = info;
                // Goes through the setter: choosing any engine turns the record on, and choosing
                // None turns it off.
                IsEnabled = _databaseType != DatabaseType.None;

                Update();

                // None has nothing to test, so the run ends here, after the new settings are
                // already in place.
                if (DatabaseType == DatabaseType.None) return;

                // Builds a TestDatabaseConfiguration request, sent below with the
                // TestDatabaseConnection mode in the same way as the test commands.
                var requestConfiguration = new VAHistoryConfiguration
                {
                    DatabaseType = DatabaseType.ToDatabaseType(),
                    ConnectionString = ConnectionString,
                    MaxDaysToKeep = MaxDaysToKeep,
                    MaxRecordsToKeep = MaxRecordsToKeep
                };
                var request = new VAHistoryCommandRequest
                {
                    RequestGuid = Guid.NewGuid(),
                    Configuration = requestConfiguration,
                    RequestType = DatabaseCommandRequestType.TestDatabaseConfiguration,
                    SystemId = Globals.CurrentSession.SystemId
                };
                var requestJson = Serializer.Serialize(request);
                string responseJson = null;

                var serverId = ((IResourceContextProvider)this.ParentViewModel)?.Context?.Server?.Id ?? BuiltInResources.CenralServerId;
                var task = ServerHelpers.ExecuteAsync<int>(serverId,
                    connection => connection.DataManager.DoAsync(s => s.TestExternalDatabaseConfiguration(CentralServer.ExternalDatabase.ExternalDatabaseType.Server, ConfigurationTestRequestType.TestDatabaseConnection, requestJson, out responseJson), CancellationToken.None));

                await task.DoWithUiProgressAsync(Resources.ExternalDatabaseDetailViewModel_Testing_database, Resources.ExternalDatabaseDetailViewModel_Testing_database);
                var response = await task;

                CommandResponse commandResponse;
                // A reply that fails to parse is treated as no reply; the status code then decides
                // the message.
                try
                {
                    commandResponse = Serializer.Deserialize<CommandResponse>(responseJson);
                }
                catch (Exception ex)
                {
                    commandResponse = null;
                }

                string message;
                if (commandResponse != null)
                {
                    // Data is expected to be a dictionary whose DatabaseInfo entry, turned back
                    // into text, is JSON for DatabaseInfo. A different shape, or a missing entry,
                    // makes the cast or ToString throw into the exception dialog.
                    if (commandResponse.Data != null)
                    {
                        var databaseInfo = JsonConvert.DeserializeObject<DatabaseInfo>(
                            ((Dictionary<string, object>)commandResponse.Data).GetValueOrDefault("DatabaseInfo").ToString());
                        if (databaseInfo != null)
                        {
                            // A valid database ends the run with an information box and no further
                            // steps.
                            if (databaseInfo.IsValid)
                            {
                                DialogUtils.ShowInformation(
                                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Database_is_valid,
                                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Database_is_fully_functional,
                                    Garvanex.Shell.Properties.Resources.Dialog_Caption_Information, MessageBoxIcon.Information);
                                return;
                            }

                            // When the server reports that it can create the tables, the user is
                            // asked and the schema is created at once on Yes. Either way the run
                            // ends here.
                            if (databaseInfo.CanCreate)
                            {
                                var createResult = DialogUtils.ShowMessageBox(
                                    Garvanex.Shell.Properties.Resources.Dialog_Caption_Question,
                                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Create_tables_question,
                                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Create_tables_warn,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                                    null, CscMessageBoxViewModel.MessageBoxMode.None, null, false).DialogResult;
                                // Any answer other than Yes ends the run without creating tables.
                                if (createResult == DialogResult.Yes)
                                {
                                    var createResponse = await CreateSchema();
                                    ProcessCreateSchemaResponse(createResponse);
                                }
                                return;
                            }

                            // A database that is neither valid nor creatable gets a warning, and
                            // the run ends.
                            DialogUtils.ShowMessageBox(
                                Garvanex.Shell.Properties.Resources.Dialog_Caption_Warning,
                                Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Database_is_invalid,
                                Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Database_is_invalid_warn,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                                null, CscMessageBoxViewModel.MessageBoxMode.None, null, false);
                            return;
                        }
                    }

                    // Reached when the reply carries no Data or no DatabaseInfo; the
                    // connection-failed warning follows whatever Result the reply holds. The
                    // message is Message and Log separated by a blank line, trimmed, and set to
                    // null when empty. For example, an empty Message and Log leave only the two
                    // line breaks, which Trim removes.
                    message = commandResponse.Message + "\r\n\r\n" + commandResponse.Log;
                    message = message.Trim();
                    if (string.IsNullOrWhiteSpace(message)) message = null;
                }
                else
                {
                    // Without a parsed reply, a non-zero status code is turned into its error
                    // text; a status of 0 leaves no message.
                    message = response != 0 ? CSException.GetErrorMessage(response) : null;
                }

                // Passes, as the last argument, whether a message exists. Every failure box in
                // this class uses SupportMode.
                DialogUtils.ShowMessageBox2(
                    Garvanex.Shell.Properties.Resources.Dialog_Caption_Warning,
                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Database_connection_failed,
                    message, MessageBoxButtons.OK, MessageBoxIcon.Warning, 
                    CscMessageBoxViewModel.MessageBoxMode.SupportMode, null, message != null);

            }
            catch (Exception ex)
            {
                DialogUtils.ShowExceptionDialog(ex);
            }
            finally
            {
                _isExecuting = false;
                Update();
            }
        }

        /// <summary>
        /// Sends a TestConnection request for the current settings and shows a pass or fail box
        /// based on the parsed reply. Unlike the schema calls, a non-zero status code does not
        /// throw here; it only supplies the message when the reply cannot be parsed.
        /// </summary>
        private async void ExecuteTestConnectionCommand()
        {
            if (_isExecuting) return;
            _isExecuting = true;
            Update();

            try
            {
                var requestConfiguration = new VAHistoryConfiguration
                {
                    DatabaseType = this.DatabaseType.ToDatabaseType(),
                    ConnectionString = this.ConnectionString,
                    MaxDaysToKeep = MaxDaysToKeep,
                    MaxRecordsToKeep = MaxRecordsToKeep
                };
                var request = new VAHistoryCommandRequest
                {
                    RequestGuid = Guid.NewGuid(),
                    Configuration = requestConfiguration,
                    RequestType = DatabaseCommandRequestType.TestConnection,
                    SystemId = Globals.CurrentSession.SystemId
                };
                var requestJson = Serializer.Serialize(request);
                string responseJson = null;

                var serverId = ((IResourceContextProvider) this.ParentViewModel)?.Context?.Server?.Id ?? BuiltInResources.CenralServerId;
                var task = ServerHelpers.ExecuteAsync<int>(serverId,
                    connection => connection.DataManager.DoAsync(s =>
                        s.TestExternalDatabaseConfiguration(CentralServer.ExternalDatabase.ExternalDatabaseType.Server,
                            ConfigurationTestRequestType.TestDatabaseConnection, requestJson, out responseJson), CancellationToken.None));

                await task.DoWithUiProgressAsync(Resources.ExternalDatabaseDetailViewModel_Testing_connection, Resources.ExternalDatabaseDetailViewModel_Testing_connection);
                // The status code is kept only as a fallback for building the message.
                var response = await task;

                
                CommandResponse commandResponse;
                try
                {
                    commandResponse = Serializer.Deserialize<CommandResponse>(responseJson);
                }
                catch (Exception ex)
                {
                    commandResponse = null;
                }

                string message;
                if (commandResponse != null)
                {
                    message = commandResponse.Message + "\r\n\r\n" + commandResponse.Log;
                    message = message.Trim();
                    if (string.IsNullOrWhiteSpace(message)) message = null;
                }
                else
                {
                    message = response != 0 ? CSException.GetErrorMessage(response) : null;
                }

                // Only a parsed reply whose Result is Success counts as passed. A missing or
                // unparseable reply goes to the failure box.
                if (commandResponse?.Result == CommandResult.Success)
                {
                    DialogUtils.ShowMessageBox2(
                        Garvanex.Shell.Properties.Resources.Dialog_Caption_Information,
                        Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Test_passed,
                        message, MessageBoxButtons.OK, MessageBoxIcon.Information,
                        CscMessageBoxViewModel.MessageBoxMode.None, null, message != null);
                }
                else
                {
                    DialogUtils.ShowMessageBox2(
                        Garvanex.Shell.Properties.Resources.Dialog_Caption_Warning,
                        Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Test_failed,
                        message, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        CscMessageBoxViewModel.MessageBoxMode.SupportMode, null, message != null);
                }
            }
            catch (Exception ex)
            {
                DialogUtils.ShowExceptionDialog(ex);
            }
            finally
            {
                _isExecuting = false;
                Update();
            }
        }

        /// <summary>
        /// Same flow as the connection test, but with a TestDatabaseConfiguration request, and a
        /// pass is reported as a fully functional database. Unlike the setup command, it never
        /// offers to create tables.
        /// </summary>
        private async void ExecuteTestDatabaseCommand()
        {
            if (_isExecuting) return;
            _isExecuting = true;
            Update();
            
            try
            {
                var requestConfiguration = new VAHistoryConfiguration
                {
                    DatabaseType = this.DatabaseType.ToDatabaseType(),
                    ConnectionString = this.ConnectionString,
                    MaxDaysToKeep = MaxDaysToKeep,
                    MaxRecordsToKeep = MaxRecordsToKeep
                };
                var request = new VAHistoryCommandRequest
                {
                    RequestGuid = Guid.NewGuid(),
                    Configuration = requestConfiguration,
                    RequestType = DatabaseCommandRequestType.TestDatabaseConfiguration,
                    SystemId = Globals.CurrentSession.SystemId
                };
                var requestJson = Serializer.Serialize(request);
                string responseJson = null;

                var serverId = ((IResourceContextProvider)this.ParentViewModel)?.Context?.Server?.Id ?? BuiltInResources.CenralServerId;
                var task = ServerHelpers.ExecuteAsync<int>(serverId,
                    connection => connection.DataManager.DoAsync(s =>
                        s.TestExternalDatabaseConfiguration(CentralServer.ExternalDatabase.ExternalDatabaseType.Server,
                            ConfigurationTestRequestType.TestDatabaseConnection, requestJson, out responseJson), CancellationToken.None));

                await task.DoWithUiProgressAsync(Resources.ExternalDatabaseDetailViewModel_Testing_database, Resources.ExternalDatabaseDetailViewModel_Testing_database);
                var response = await task;

                CommandResponse commandResponse;
                try
                {
                    commandResponse = Serializer.Deserialize<CommandResponse>(responseJson);
                }
                catch (Exception ex)
                {
                    commandResponse = null;
                }
                

                string message;
                if (commandResponse != null)
                {
                    message = commandResponse.Message + "\r\n\r\n" + commandResponse.Log;
                    message = message.Trim();
                    if (string.IsNullOrWhiteSpace(message)) message = null;
                }
                else
                {
                    message = response != 0 ? CSException.GetErrorMessage(response) : null;
                }


                // Success is required in the parsed reply; a status code of 0 with unparseable
                // JSON still counts as failed.
                if (commandResponse?.Result == CommandResult.Success)
                {
                    DialogUtils.ShowMessageBox2(
                        Garvanex.Shell.Properties.Resources.Dialog_Caption_Information,
                        Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Database_is_fully_functional,
                        message, MessageBoxButtons.OK, MessageBoxIcon.Information,
                        CscMessageBoxViewModel.MessageBoxMode.None, null, message != null);
                }
                else
                {
                    DialogUtils.ShowMessageBox2(
                        Garvanex.Shell.Properties.Resources.Dialog_Caption_Warning,
                        Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Test_failed,
                        message, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        CscMessageBoxViewModel.MessageBoxMode.SupportMode, null, message != null);
                }
            }
            catch (Exception ex)
            {
                DialogUtils.ShowExceptionDialog(ex);
            }
            finally
            {
                _isExecuting = false;
                Update();
            }
        }

        /// <summary>
        /// Builds the DisplayConnectionInfo summary: a fixed text for BuiltIn, otherwise the type
        /// line plus the setup view model's display form of the stored connection data. The
        /// DatabaseSetupViewModel is created only to decode configuration.Data and is never shown.
        /// The heading uses this.DatabaseType, so callers must first set that property from the
        /// same configuration, as Load does.
        /// </summary>
        private string GetDisplayConnectionString(VAHistoryConfiguration configuration)
        {
            if (configuration.DatabaseType == VMSManagedDatabases.Serialization.DatabaseType.BuiltIn)
            {
                return Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_GetDisplayConnectionString_BuiltIn;
            }
            var viewModel = new DatabaseSetupViewModel(new[] { DatabaseType.SqlServer, DatabaseType.PostgreSql, DatabaseType.MySql, DatabaseType.Sqlite })
            {
                DatabaseType = configuration.DatabaseType.ToDatabaseType()
            };
            viewModel.Connection?.SetData(configuration.Data);
            var info = string.Format(Resources.ExternalDatabaseDetailViewModel_GetDisplayConnectionString_Database, DatabaseType);
            // None gets only the heading line.
            if (configuration.DatabaseType.ToDatabaseType() != DatabaseType.None)
            {
                info += Environment.NewLine + Resources.ExternalDatabaseDetailViewModel_Connection_string
                        + viewModel.Connection?.GetDisplayConnectionInfo();
            }
            return info;
        }

        /// <summary>
        /// Turns a schema-creation reply into an information or warning box, and expects a non-null
        /// reply. It uses the same message rule as the test commands: Message and Log joined by a
        /// blank line, trimmed, and null when nothing remains.
        /// </summary>
        private void ProcessCreateSchemaResponse(CommandResponse response)
        {
            var message = response.Message + "\r\n\r\n" + response.Log;
            message = message.Trim();
            if (string.IsNullOrWhiteSpace(message)) message = null;

            if (response.Result == CommandResult.Success)
            {
                DialogUtils.ShowMessageBox2(
                    Garvanex.Shell.Properties.Resources.Dialog_Caption_Information,
                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Database_schema_creation_completed,
                    message, MessageBoxButtons.OK, MessageBoxIcon.Information,
                    CscMessageBoxViewModel.MessageBoxMode.None, null, message != null);
            }
            else
            {
                DialogUtils.ShowMessageBox2(
                    Garvanex.Shell.Properties.Resources.Dialog_Caption_Warning,
                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Database_schema_creation_failed,
                    message, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    CscMessageBoxViewModel.MessageBoxMode.SupportMode, null, message != null);
            }
        }
        /// <summary>
        /// Same reporting as ProcessCreateSchemaResponse, with reset-specific captions, for replies
        /// from ResetSchema.
        /// </summary>
        private void ProcessResetSchemaResponse(CommandResponse response)
        {
            var message = response.Message + "\r\n\r\n" + response.Log;
            message = message.Trim();
            if (string.IsNullOrWhiteSpace(message)) message = null;

            if (response.Result == CommandResult.Success)
            {
                DialogUtils.ShowMessageBox2(
                    Garvanex.Shell.Properties.Resources.Dialog_Caption_Information,
                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Database_schema_reset_completed,
                    message, MessageBoxButtons.OK, MessageBoxIcon.Information,
                    CscMessageBoxViewModel.MessageBoxMode.None, null, message != null);
            }
            else
            {
                DialogUtils.ShowMessageBox2(
                    Garvanex.Shell.Properties.Resources.Dialog_Caption_Warning,
                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Database_schema_reset_failed,
                    message, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    CscMessageBoxViewModel.MessageBoxMode.SupportMode, null, message != null);
            }
        }
        /// <summary>
        /// Same reporting with repair captions, for replies from UseSchema that the repair command
        /// receives.
        /// </summary>
        private void ProcessUseSchemaResponse(CommandResponse response)
        {
            var message = response.Message + "\r\n\r\n" + response.Log;
            message = message.Trim();
            if (string.IsNullOrWhiteSpace(message)) message = null;

            if (response.Result == CommandResult.Success)
            {
                DialogUtils.ShowMessageBox2(
                    Garvanex.Shell.Properties.Resources.Dialog_Caption_Information,
                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Database_repair_completed,
                    message, MessageBoxButtons.OK, MessageBoxIcon.Information,
                    CscMessageBoxViewModel.MessageBoxMode.None, null, message != null);
            }
            else
            {
                DialogUtils.ShowMessageBox2(
                    Garvanex.Shell.Properties.Resources.Dialog_Caption_Warning,
                    Garvanex.Shell.Properties.Resources.ExternalDatabaseDetailViewModel_Database_repair_failed,
                    message, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    CscMessageBoxViewModel.MessageBoxMode.SupportMode, null, message != null);
            }
        }

        /// <summary>
        /// Same request pattern as CreateSchema, with ResetDatabaseSchema as the request type and
        /// its own progress text. A non-zero status throws CSException before the reply is parsed.
        /// </summary>
        private async Task<CommandResponse> ResetSchema()
        {
            var requestConfiguration = new VAHistoryConfiguration()
            {
                DatabaseType = this.DatabaseType.ToDatabaseType(),
                ConnectionString = this.ConnectionString,
                MaxDaysToKeep = MaxDaysToKeep,
                MaxRecordsToKeep = MaxRecordsToKeep
            };
            var request = new VAHistoryCommandRequest
            {
                RequestGuid = Guid.NewGuid(),
                Configuration = requestConfiguration,
                RequestType = DatabaseCommandRequestType.ResetDatabaseSchema,
                SystemId = Globals.CurrentSession.SystemId
            };

            var requestJson = Serializer.Serialize(request);
            string responseJson = null;

            var serverId = ((IResourceContextProvider)this.ParentViewModel)?.Context?.Server?.Id ?? BuiltInResources.CenralServerId;
            var task = ServerHelpers.ExecuteAsync<int>(serverId,
                connection => connection.DataManager.DoAsync(s =>
                        s.TestExternalDatabaseConfiguration(CentralServer.ExternalDatabase.ExternalDatabaseType.Server,
                            ConfigurationTestRequestType.ExecuteDatabaseCommand, requestJson, out responseJson), CancellationToken.None));

            await task.DoWithUiProgressAsync(Resources.ExternalDatabaseDetailViewModel_Resetting_schema, Resources.ExternalDatabaseDetailViewModel_Resetting_schema);
            var response = await task;
            if (response != 0)
            {
                throw new CSException(response);
            }

            return Serializer.Deserialize<CommandResponse>(responseJson);
        }
        /// <summary>
        /// Sends UseDatabaseSchema on behalf of the repair command. Status handling and reply
        /// parsing match CreateSchema and ResetSchema.
        /// </summary>
        private async Task<CommandResponse> UseSchema()
        {
            var requestConfiguration = new VAHistoryConfiguration()
            {
                DatabaseType = this.DatabaseType.ToDatabaseType(),
                ConnectionString = this.ConnectionString,
                MaxDaysToKeep = MaxDaysToKeep,
                MaxRecordsToKeep = MaxRecordsToKeep
            };
            var request = new VAHistoryCommandRequest
            {
                RequestGuid = Guid.NewGuid(),
                Configuration = requestConfiguration,
                RequestType = DatabaseCommandRequestType.UseDatabaseSchema,
                SystemId = Globals.CurrentSession.SystemId
            };

            var requestJson = Serializer.Serialize(request);
            string responseJson = null;

            var serverId = ((IResourceContextProvider)this.ParentViewModel)?.Context?.Server?.Id ?? BuiltInResources.CenralServerId;


            var task = ServerHelpers.ExecuteAsync<int>(serverId,
                connection => connection.DataManager.DoAsync(s =>
                        s.TestExternalDatabaseConfiguration(CentralServer.ExternalDatabase.ExternalDatabaseType.Server,
                            ConfigurationTestRequestType.ExecuteDatabaseCommand, requestJson, out responseJson), CancellationToken.None));

            await task.DoWithUiProgressAsync(Resources.ExternalDatabaseDetailViewModel_Repairing_database, Resources.ExternalDatabaseDetailViewModel_Repairing_database);
            
            var response = await task;
            if (response != 0)
            {
                throw new CSException(response);
            }

            return Serializer.Deserialize<CommandResponse>(responseJson);
        }

        #endregion
    }
}
