/*
 * Edits the audit external database settings of a server detail page: the enabled flag, the
 * database type, the connection string with its setup data, and the retention limits. Load finds
 * or creates the audit ExternalDatabase in ParentViewModel.Objects and unpacks its serialized
 * AuditConfiguration into properties. Save packs the properties back into that object and adds it
 * to the update request. Five commands share one `_isExecuting` flag, which blocks overlapping
 * runs and disables every command through its CanExecute. Every server call builds an
 * AuditCommandRequest, serializes it and sends it through TestExternalDatabaseConfiguration while
 * a progress UI is shown, then reports the deserialized CommandResponse in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Garvanex.Controls;
using Csc.Data;
using CentralServer;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.Common.ExternalDatabases;
using Garvanex.Shell.Properties;
using Csc.Views;
using Newtonsoft.Json;
using DatabaseType = Garvanex.Shell.Views.Common.ExternalDatabases.DatabaseType;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    using VMSManagedDatabases = global::VMSManagedDatabases.Serialization;
    using ExternalDatabase = CentralServer.ExternalDatabase;

    #region ExternalAuditViewModel
    /// <summary>
    /// Page view model for one server object: Load and Save implement ICSObjectPageViewModel, and
    /// Initialize checks whether the server can run the audit service.
    /// </summary>
    public class ExternalAuditViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Fields

        /// <summary>
        /// Connection setup data produced by the setup dialog's connection object through GetData
        /// and restored with SetData; it is persisted as the configuration's Data and never shown
        /// directly.
        /// </summary>
        [TrackChanges]
        private string _connectionData;

        private string _connectionString;

        private DatabaseType _databaseType;

        private string _displayConnectionInfo;

        /// <summary>
        /// Audit ExternalDatabase chosen or created in Load; Save changes this same instance in
        /// place rather than creating a new one.
        /// </summary>
        private ExternalDatabase _externalDatabase;

        private bool _isEnabled;

        /// <summary>
        /// True while any command is running. Each Execute method sets it first and clears it in
        /// its finally block, and all five CanExecute methods return its negation, so at most one
        /// command runs at a time.
        /// </summary>
        private bool _isExecuting;

        private int _maxDaysToKeep;

        private long _maxRecordsToKeep;

        /// <summary>
        /// Private clone of the server passed to Load; Save compares the incoming resource to it by
        /// reference.
        /// </summary>
        private CentralServer.Server _resource;

        #endregion Fields

        public ExternalAuditViewModel()
        {
            // Each command pairs its Execute method with a CanExecute method; all CanExecute
            // methods depend only on `_isExecuting`.
            SetupConnectionCommand = new HardCommand(ExecuteSetupConnectionCommand, CanExecuteSetupConnectionCommand);
            TestConnectionCommand = new HardCommand(ExecuteTestConnectionCommand, CanExecuteTestConnectionCommand);
            TestDatabaseCommand = new HardCommand(ExecuteTestDatabaseCommand, CanExecuteTestDatabaseCommand);
            CreateDatabaseCommand = new HardCommand(ExecuteCreateDatabaseCommand, CanExecuteCreateDatabaseCommand);
            ResetDatabaseCommand = new HardCommand(ExecuteResetDatabaseCommand, CanExecuteResetDatabaseCommand);
            // Every rule passes unconditionally while DatabaseType is None, so an unconfigured
            // audit database with zero or empty values still validates. Otherwise the range
            // 0..Int32.MaxValue rejects only negatives: -1 fails, while 0 and 30 pass.
            AddValidationRule<ExternalAuditViewModel, int>(() => MaxDaysToKeep, () => this,
                x => DatabaseType == DatabaseType.None ||
                     ValidationHelpers.IsInRange(x.MaxDaysToKeep, 0, Int32.MaxValue),
                _ => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
            // Same pattern for the record limit, using the full non-negative long range.
            AddValidationRule<ExternalAuditViewModel, long>(() => MaxRecordsToKeep, () => this,
                x => DatabaseType == DatabaseType.None ||
                     ValidationHelpers.IsInRange(x.MaxRecordsToKeep, 0, Int64.MaxValue),
                _ => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
            // Once a database type is chosen, the connection string must contain a non-whitespace
            // character; null, "" and "   " all fail.
            AddValidationRule<ExternalAuditViewModel, string>(() => ConnectionString, () => this,
                x => DatabaseType == DatabaseType.None || !string.IsNullOrWhiteSpace(x.ConnectionString),
                _ => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));
        }

        #region Properties

        /// <summary>
        /// Set once by Initialize from the server's installed .NET versions.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsServiceAvailable { get; private set;}

        /// <summary>
        /// HTML fragment holding a warning icon and escaped text, or null when the service is
        /// available.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Warning { get; private set;}

        /// <summary>
        /// SetField returns true only when the value actually changes, so Update runs only on real
        /// edits; assigning the same string again does nothing further. The other tracked
        /// properties below follow the same pattern.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string ConnectionString
        {
            get => _connectionString;
            set
            {
                if (SetField(ref _connectionString, value))
                    Update();
            }
        }

        /// <summary>
        /// Human-readable summary of the database type and connection, built by
        /// GetDisplayConnectionString or by the setup command; Save does not persist it.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string DisplayConnectionInfo
        {
            get => _displayConnectionInfo;
            set
            {
                if (SetField(ref _displayConnectionInfo, value))
                    Update();
            }
        }

        public ICommand CreateDatabaseCommand { get; }

        /// <summary>
        /// None means no audit database is configured; it switches off validation, makes Save clear
        /// the configuration, and stops the setup command before testing.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public DatabaseType DatabaseType
        {
            get => _databaseType;
            set
            {
                if (SetField(ref _databaseType, value))
                    Update();
            }
        }

        /// <summary>
        /// Persisted only while a database type is chosen; with None, Save always stores false.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsEnabled
        {
            get => _isEnabled;
            set
            {
                if (SetField(ref _isEnabled, value))
                    Update();
            }
        }

        [TrackChanges]
        public int MaxDaysToKeep
        {
            get => _maxDaysToKeep;
            set
            {
                if (SetField(ref _maxDaysToKeep, value))
                    Update();
            }
        }

        [TrackChanges]
        public long MaxRecordsToKeep
        {
            get => _maxRecordsToKeep;
            set
            {
                if (SetField(ref _maxRecordsToKeep, value))
                    Update();
            }
        }

        public ICommand ResetDatabaseCommand { get; }

        public ICommand SetupConnectionCommand { get; }

        public ICommand TestConnectionCommand { get; }

        public ICommand TestDatabaseCommand { get; }

        #endregion Properties

        /// <summary>
        /// Loads the page state: clones the server, selects or creates the audit database record,
        /// then fills every property from its stored configuration.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            // Throws InvalidCastException unless the resource implements ICloneable and its clone
            // is a CentralServer.Server.
            _resource = (CentralServer.Server)((ICloneable)resource).Clone();

            // Among the audit-type external databases, takes the one with the highest Id. For
            // example, with audit entries of Id 5 and 9, the one with Id 9 is used.
            var externalDatabase = (ExternalDatabase)ParentViewModel.Objects
                .Where(x => x.ObjectType == CSObjectTypes.ExternalDatabase && x is ExternalDatabase database &&
                            database.Type == ExternalDatabase.ExternalDatabaseType.Audit)
                .OrderBy(x => x.Id)
                .LastOrDefault();
            // With no audit entry present, a new one gets the next session Id and is added to the
            // shared Objects list at once, so Save always has a target and later lookups in that
            // list find it.
            if (externalDatabase == null)
            {
                externalDatabase = new ExternalDatabase {Type = ExternalDatabase.ExternalDatabaseType.Audit, Id = Globals.CurrentSession.IdGenerator.GetNextId()};
                ParentViewModel.Objects.Add(externalDatabase);
            }
            _externalDatabase = externalDatabase;

            VMSManagedDatabases.AuditConfiguration configuration;
            // A default configuration is used when the stored text is empty or whitespace, when
            // deserialization throws, and when the deserializer returns null.
            if (!string.IsNullOrWhiteSpace(externalDatabase.Configuration))
            {
                try
                {
                    configuration = VMSManagedDatabases.Serializer.Deserialize<VMSManagedDatabases.AuditConfiguration>(externalDatabase.Configuration);
                }
                catch (Exception)
                {
                    configuration = new VMSManagedDatabases.AuditConfiguration();
                }
            }
            else
            {
                configuration = new VMSManagedDatabases.AuditConfiguration();
            }

            if (configuration == null)
                configuration = new VMSManagedDatabases.AuditConfiguration();

            // Assigning through the properties runs their setters and Update for each changed
            // value.
            IsEnabled = externalDatabase.IsEnabled;
            ConnectionString = configuration.ConnectionString;
            // Converts the serialized database type to this page's DatabaseType; Save and the
            // commands use the reverse conversion.
            DatabaseType = configuration.DatabaseType.ToDatabaseType();
            MaxDaysToKeep = configuration.MaxDaysToKeep;
            MaxRecordsToKeep = configuration.MaxRecordsToKeep;
            _connectionData = configuration.Data;
            // Must follow the DatabaseType and `_connectionData` assignments above, because
            // GetDisplayConnectionString reads the DatabaseType property and the stored data.
            DisplayConnectionInfo = GetDisplayConnectionString(DatabaseType, _connectionData);

            // Runs only after every tracked value has been assigned, so it sees the fully loaded
            // state.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Writes the page state into `_externalDatabase` and makes sure the request carries it.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Do not save changes if both sides of the object are the same.
            if (resource == _resource)
                return;

            // With a type chosen, the full configuration, including `_connectionData`, is
            // serialized into the record. With None, the configuration is cleared and the record
            // is disabled.
            if (DatabaseType != DatabaseType.None)
            {
                var configuration = new VMSManagedDatabases.AuditConfiguration
                {
                    DatabaseType = DatabaseType.ToDatabaseType(),
                    ConnectionString = ConnectionString,
                    MaxDaysToKeep = MaxDaysToKeep,
                    MaxRecordsToKeep = MaxRecordsToKeep,
                    Data = _connectionData
                };
                _externalDatabase.Configuration = VMSManagedDatabases.Serializer.Serialize(configuration);
                _externalDatabase.IsEnabled = DatabaseType != DatabaseType.None ? IsEnabled : false;
            }
            else
            {
                _externalDatabase.Configuration = null;
                _externalDatabase.IsEnabled = false;
            }

            // Checks by reference before adding, so calling Save more than once adds the external
            // database to the request only once.
            if (request.UpdateRequestObjects.FirstOrDefault(x => x.CSObject == _externalDatabase) == null)
                request.UpdateRequestObjects.Add(_externalDatabase.ToUpdateRequestObject());
        }

        /// <summary>
        /// Blocks on WaitSync until the server returns its .NET versions, then checks the V48
        /// entry.
        /// </summary>
        public override void Initialize()
        {
            var result = Globals.CurrentSession.Connection.DataManager
                .DoClientAsync(x => x.GetNetVersions()).WaitSync();
            bool isAvailable = result.IsInstalled(CentralServer.NetVersionData.Version.V48);

            IsServiceAvailable = isAvailable;
            // When available, Warning is null. Otherwise it is an image tag followed by the
            // resource text, which is HTML-escaped so it renders literally.
            Warning = isAvailable
                ? null
                : DxHtmlTools.AppendImageTag("", ImageType.WarningSmall) + " " +
                  DxHtmlTools.EscapeHtmlTags(Resources.ExternalDatabaseDetailViewModel_Service_unavailable_No_framework_4_8);
        }

        /// <summary>
        /// All five CanExecute methods are identical and depend only on the shared running flag.
        /// </summary>
        private bool CanExecuteCreateDatabaseCommand()
        {
            return !_isExecuting;
        }

        private bool CanExecuteResetDatabaseCommand()
        {
            return !_isExecuting;
        }

        private bool CanExecuteSetupConnectionCommand()
        {
            return !_isExecuting;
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
        /// Asks the server to create the audit schema for the current settings. A nonzero server
        /// return code throws CSException, which the calling command's catch shows in a dialog. The
        /// JSON reply is deserialized without a local try, so a parse failure also reaches that
        /// catch.
        /// </summary>
        private async Task<VMSManagedDatabases.CommandResponse> CreateSchema()
        {
            // The request configuration carries type, connection string and limits, but not
            // `_connectionData`.
            var configuration = new VMSManagedDatabases.AuditConfiguration
            {
                DatabaseType = DatabaseType.ToDatabaseType(),
                ConnectionString = ConnectionString,
                MaxDaysToKeep = MaxDaysToKeep,
                MaxRecordsToKeep = MaxRecordsToKeep
            };
            var commandRequest = new VMSManagedDatabases.AuditCommandRequest
            {
                RequestGuid = Guid.NewGuid(),
                Configuration = configuration,
                RequestType = VMSManagedDatabases.DatabaseCommandRequestType.CreateSchema
            };
            var requestJson = VMSManagedDatabases.Serializer.Serialize(commandRequest);

            string responseJson = null;
            // responseJson is an out argument captured by the lambda; it is filled when the server
            // call runs and read only after the task has been awaited.
            var task = Globals.CurrentSession.DataManager.DoAsync(
                s =>
                    s.TestExternalDatabaseConfiguration(ExternalDatabase.ExternalDatabaseType.Audit,
                        ConfigurationTestRequestType.CreateSchema, requestJson, out responseJson), CancellationToken.None);
            // Shows progress until the task finishes. Awaiting the same task again afterwards only
            // retrieves its already computed return code.
            await DialogUtils.DoWithUiProgressAsync(task, Resources.ExternalDatabaseDetailViewModel_CreateSchema,
                Resources.ExternalDatabaseDetailViewModel_CreateSchema);
            int retVal = await task;
            if (retVal != 0)
                throw new CSException(retVal);

            var responseMessage = VMSManagedDatabases.Serializer.Deserialize<VMSManagedDatabases.CommandResponse>(responseJson);

            return responseMessage;
        }

        /// <summary>
        /// Because this is async void, every exception must be caught here; the catch shows it, and
        /// the finally clears the flag even after an early return.
        /// </summary>
        private async void ExecuteCreateDatabaseCommand()
        {
            if (_isExecuting)
                return;

            try
            {
                // The flag is set before Update so the commands read as disabled while the
                // confirmation and the server call are pending.
                _isExecuting = true;

                Update();

                // Any answer other than Yes leaves without contacting the server; the finally
                // block still clears the flag.
                if ((DialogResult)DialogUtils.ShowConfirmation(Resources.ExternalDatabaseDetailViewModel_Create_schema_question,
                        Resources.ExternalDatabaseDetailViewModel_New_tables_will_be_created,
                        Resources.Dialog_Caption_Confirmation, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                var response = await CreateSchema();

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
        /// Same guard, confirmation and error handling as the create command, but runs ResetSchema
        /// and reports through ProcessResetSchemaResponse.
        /// </summary>
        private async void ExecuteResetDatabaseCommand()
        {
            if (_isExecuting)
                return;

            try
            {
                _isExecuting = true;

                Update();

                if ((DialogResult)DialogUtils.ShowConfirmation(
                        Resources.ExternalDatabaseDetailViewModel_Reset_database_question,
                        Resources.ExternalDatabaseDetailViewModel_Reset_database_Warn,
                        Resources.Dialog_Caption_Confirmation, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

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
        /// Opens the setup dialog, stores its result, and then runs a full database test. It can
        /// offer schema creation when the database is not valid but can be created.
        /// </summary>
        private async void ExecuteSetupConnectionCommand()
        {
            if (_isExecuting)
                return;

            try
            {
                _isExecuting = true;

                Update();

                // The dialog offers only SQL Server, PostgreSQL and MySQL, and starts on the
                // current type. The stored setup data is restored into its connection when one
                // exists.
                var viewModel = new DatabaseSetupViewModel(new[]
                    {DatabaseType.SqlServer, DatabaseType.PostgreSql, DatabaseType.MySql})
                {
                    DatabaseType = DatabaseType
                };
                if (viewModel.Connection != null)
                    viewModel.Connection.SetData(_connectionData);

                bool result = (bool)DialogUtils.ShowDialogView(new DatabaseSetupView {ViewModel = viewModel});
                // A cancelled dialog changes nothing; the finally block still resets the flag.
                if (!result)
                    return;

                string connection = viewModel.Connection?.GetConnectionString();
                string data = viewModel.Connection?.GetData();
                DatabaseType type = viewModel.DatabaseType;
                // Builds the same summary text as GetDisplayConnectionString, but from the
                // dialog's live connection rather than from stored data.
                string info = string.Format(Resources.ExternalDatabaseDetailViewModel_GetDisplayConnectionString_Database, type);
                if (type != DatabaseType.None)
                {
                    info += Environment.NewLine +
                            Resources.ExternalDatabaseDetailViewModel_Connection_string +
                            viewModel.Connection?.GetDisplayConnectionInfo();
                }

                // Backing fields are assigned directly, so SetField and the per-property Update
                // calls are skipped; a single Update follows instead.
                _connectionString = connection;
                _connectionData = data;
                _databaseType = type;
                _displayConnectionInfo = info;

                Update();

                // Choosing None only stores the cleared state; there is nothing to test.
                if (DatabaseType == DatabaseType.None)
                    return;

                // Sends a Test request with the newly chosen settings, the same request type the
                // test-database command uses.
                var configuration = new VMSManagedDatabases.AuditConfiguration
                {
                    DatabaseType = DatabaseType.ToDatabaseType(),
                    ConnectionString = ConnectionString,
                    MaxDaysToKeep = MaxDaysToKeep,
                    MaxRecordsToKeep = MaxRecordsToKeep
                };
                var commandRequest = new VMSManagedDatabases.AuditCommandRequest
                {
                    RequestGuid = Guid.NewGuid(),
                    Configuration = configuration,
                    RequestType = VMSManagedDatabases.DatabaseCommandRequestType.Test
                };
                var requestJson = VMSManagedDatabases.Serializer.Serialize(commandRequest);

                string responseJson = null;
                var task = Globals.CurrentSession.DataManager.DoAsync(
                    s =>
                        s.TestExternalDatabaseConfiguration(ExternalDatabase.ExternalDatabaseType.Audit, ConfigurationTestRequestType.General,
                            requestJson,
                            out responseJson), CancellationToken.None);
                await DialogUtils.DoWithUiProgressAsync(task, Resources.ExternalDatabaseDetailViewModel_Testing_database,
                    Resources.ExternalDatabaseDetailViewModel_Testing_database);
                int retVal = await task;

                VMSManagedDatabases.CommandResponse responseMessage;
                // A reply that cannot be parsed is treated as no reply, and the code falls back to
                // the return code below.
                try
                {
                    responseMessage = VMSManagedDatabases.Serializer.Deserialize<VMSManagedDatabases.CommandResponse>(responseJson);
                }
                catch
                {
                    responseMessage = null;
                }

                if (responseMessage != null)
                {
                    if (responseMessage.Data != null)
                    {
                        // The response Data is cast to a string-keyed dictionary. Its
                        // "DatabaseInfo" entry is turned back into text with ToString and parsed
                        // by Json.NET into DatabaseInfo.
                        var databaseInfo = JsonConvert.DeserializeObject<VMSManagedDatabases.DatabaseInfo>(((Dictionary<string, object>)responseMessage.Data).GetValueOrDefault("DatabaseInfo").ToString());
                        if (databaseInfo != null)
                        {
                            // Three outcomes: a valid database shows a success note; an invalid
                            // but creatable one offers to create tables; otherwise a warning is
                            // shown. Each outcome ends the command.
                            if (databaseInfo.IsValid)
                            {
                                DialogUtils.ShowInformation(
                                    Resources
                                        .ExternalDatabaseDetailViewModel_Database_is_valid,
                                    Resources
                                        .ExternalDatabaseDetailViewModel_Database_is_fully_functional,
                                    Resources.Dialog_Caption_Information, MessageBoxIcon.Information);
                            }
                            else
                            {
                                if (databaseInfo.CanCreate)
                                {
                                    if (DialogUtils.ShowMessageBox(Resources.Dialog_Caption_Question,
                                        Resources.ExternalDatabaseDetailViewModel_Create_tables_question,
                                        Resources.ExternalDatabaseDetailViewModel_Create_tables_warn,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
                                        null, CscMessageBoxViewModel.MessageBoxMode.RightTextAlignment).DialogResult == DialogResult.Yes)
                                    {
                                        // Runs inside this command's guard, so `_isExecuting`
                                        // stays true for the nested schema creation.
                                        var createResponse = await CreateSchema();

                                        ProcessCreateSchemaResponse(createResponse);
                                    }
                                }
                                else
                                {
                                    DialogUtils.ShowMessageBox(Resources.Dialog_Caption_Warning,
                                        Resources.ExternalDatabaseDetailViewModel_Database_is_invalid,
                                        Resources.ExternalDatabaseDetailViewModel_Database_is_invalid_warn);
                                }
                            }

                            return;
                        }
                    }

                    // Without database info, Message and Log are joined by a blank line and
                    // trimmed. For example, Message "Timeout" with an empty Log gives "Timeout".
                    // When both are empty the detail becomes null, and the last argument, message
                    // != null, turns the detail section off.
                    var message = responseMessage.Message + "\r\n\r\n" + responseMessage.Log;
                    message = message.Trim();
                    if (string.IsNullOrWhiteSpace(message))
                        message = null;
                    DialogUtils.ShowMessageBox2(Resources.Dialog_Caption_Warning,
                        Resources
                            .ExternalDatabaseDetailViewModel_Database_connection_failed,
                        message, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        CscMessageBoxViewModel.MessageBoxMode.LeftTextAlignment, null, message != null);
                    return;
                }

                // With no parsed reply, a nonzero return code is converted to its error text; a
                // zero code leaves the warning without details.
                var responseMessage2 = retVal == 0 ? null : CSException.GetErrorMessage(retVal);
                DialogUtils.ShowMessageBox2(Resources.Dialog_Caption_Warning,
                    Resources
                        .ExternalDatabaseDetailViewModel_Database_connection_failed,
                    responseMessage2, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    CscMessageBoxViewModel.MessageBoxMode.LeftTextAlignment, null, responseMessage2 != null);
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
        /// Sends a ConnectionTest request with the current, possibly unsaved, settings and reports
        /// pass or fail.
        /// </summary>
        private async void ExecuteTestConnectionCommand()
        {
            if (_isExecuting)
                return;

            try
            {
                _isExecuting = true;

                Update();

                var configuration = new VMSManagedDatabases.AuditConfiguration
                {
                    DatabaseType = DatabaseType.ToDatabaseType(),
                    ConnectionString = ConnectionString,
                    MaxDaysToKeep = MaxDaysToKeep,
                    MaxRecordsToKeep = MaxRecordsToKeep
                };
                var commandRequest = new VMSManagedDatabases.AuditCommandRequest
                {
                    RequestGuid = Guid.NewGuid(),
                    Configuration = configuration,
                    RequestType = VMSManagedDatabases.DatabaseCommandRequestType.ConnectionTest
                };
                var requestJson = VMSManagedDatabases.Serializer.Serialize(commandRequest);

                string responseJson = null;
                var task = Globals.CurrentSession.DataManager.DoAsync(
                    s =>
                        s.TestExternalDatabaseConfiguration(ExternalDatabase.ExternalDatabaseType.Audit, ConfigurationTestRequestType.General,
                            requestJson,
                            out responseJson), CancellationToken.None);
                await DialogUtils.DoWithUiProgressAsync(task, Resources.ExternalDatabaseDetailViewModel_Testing_connection, Resources.ExternalDatabaseDetailViewModel_Testing_connection);
                int retVal = await task;

                // Parse failures count as no reply, as in the setup command.
                VMSManagedDatabases.CommandResponse responseMessage;
                try
                {
                    responseMessage = VMSManagedDatabases.Serializer.Deserialize<VMSManagedDatabases.CommandResponse>(responseJson);
                }
                catch
                {
                    responseMessage = null;
                }

                string message;
                if (responseMessage != null)
                {
                    message = responseMessage.Message + "\r\n\r\n" + responseMessage.Log;
                    message = message.Trim();
                    if (string.IsNullOrWhiteSpace(message))
                        message = null;
                }
                else
                {
                    // Without a parsed reply, the detail text can only come from the return code;
                    // zero gives none.
                    message = retVal != 0 ? CSException.GetErrorMessage(retVal) : null;
                }

                // Success requires a parsed reply whose Result is 0. A zero return code with an
                // unparsable reply is still reported as a failure.
                if (responseMessage != null && responseMessage.Result == 0)
                {
                    DialogUtils.ShowMessageBox2(Resources.Dialog_Caption_Information,
                        Resources.ExternalDatabaseDetailViewModel_Test_passed,
                        message, MessageBoxButtons.OK, MessageBoxIcon.Information,
                        CscMessageBoxViewModel.MessageBoxMode.RightTextAlignment, null, message != null);
                }
                else
                {
                    DialogUtils.ShowMessageBox2(Resources.Dialog_Caption_Warning, Resources.ExternalDatabaseDetailViewModel_Test_failed, message,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        CscMessageBoxViewModel.MessageBoxMode.LeftTextAlignment, null, message != null);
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
        /// Same flow as the connection test, but sends a Test request and reports success with the
        /// fully functional text.
        /// </summary>
        private async void ExecuteTestDatabaseCommand()
        {
            if (_isExecuting)
                return;

            try
            {
                _isExecuting = true;

                Update();

                var configuration = new VMSManagedDatabases.AuditConfiguration
                {
                    DatabaseType = DatabaseType.ToDatabaseType(),
                    ConnectionString = ConnectionString,
                    MaxDaysToKeep = MaxDaysToKeep,
                    MaxRecordsToKeep = MaxRecordsToKeep
                };
                var commandRequest = new VMSManagedDatabases.AuditCommandRequest
                {
                    RequestGuid = Guid.NewGuid(),
                    Configuration = configuration,
                    RequestType = VMSManagedDatabases.DatabaseCommandRequestType.Test
                };
                var requestJson = VMSManagedDatabases.Serializer.Serialize(commandRequest);

                string responseJson = null;
                var task = Globals.CurrentSession.DataManager.DoAsync(
                    s =>
                        s.TestExternalDatabaseConfiguration(ExternalDatabase.ExternalDatabaseType.Audit, ConfigurationTestRequestType.General,
                            requestJson,
                            out responseJson), CancellationToken.None);
                await DialogUtils.DoWithUiProgressAsync(task, Resources.ExternalDatabaseDetailViewModel_Testing_database, Resources.ExternalDatabaseDetailViewModel_Testing_database);
                int retVal = await task;

                VMSManagedDatabases.CommandResponse responseMessage;
                try
                {
                    responseMessage = VMSManagedDatabases.Serializer.Deserialize<VMSManagedDatabases.CommandResponse>(responseJson);
                }
                catch
                {
                    responseMessage = null;
                }

                string message;
                if (responseMessage != null)
                {
                    message = responseMessage.Message + "\r\n\r\n" + responseMessage.Log;
                    message = message.Trim();
                    if (string.IsNullOrWhiteSpace(message))
                        message = null;
                }
                else
                {
                    message = retVal != 0 ? CSException.GetErrorMessage(retVal) : null;
                }

                if (responseMessage != null && responseMessage.Result == 0)
                {
                    DialogUtils.ShowMessageBox2(Resources.Dialog_Caption_Information,
                        Resources.ExternalDatabaseDetailViewModel_Database_is_fully_functional,
                        message, MessageBoxButtons.OK, MessageBoxIcon.Information,
                        CscMessageBoxViewModel.MessageBoxMode.RightTextAlignment, null, message != null);
                }
                else
                {
                    DialogUtils.ShowMessageBox2(Resources.Dialog_Caption_Warning, Resources.ExternalDatabaseDetailViewModel_Test_failed, message,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        CscMessageBoxViewModel.MessageBoxMode.LeftTextAlignment, null, message != null);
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
        /// Builds a throwaway setup view model only to format the stored connection data for
        /// display.
        /// </summary>
        private string GetDisplayConnectionString(DatabaseType databaseType, string connectionData)
        {
            var viewModel = new DatabaseSetupViewModel(new[]
                {DatabaseType.SqlServer, DatabaseType.PostgreSql, DatabaseType.MySql})
            {
                DatabaseType = databaseType
            };
            if (viewModel.Connection != null)
                viewModel.Connection.SetData(connectionData);

            // The header is formatted from the DatabaseType property, not the parameter; Load sets
            // that property to the same value before calling this.
            string info = string.Format(Resources.ExternalDatabaseDetailViewModel_GetDisplayConnectionString_Database, DatabaseType);
            // The connection line is appended only for a real database type, so None yields just
            // the header line.
            if (databaseType != DatabaseType.None)
            {
                info += Environment.NewLine +
                        Resources.ExternalDatabaseDetailViewModel_Connection_string +
                        viewModel.Connection?.GetDisplayConnectionInfo();
            }

            return info;
        }

        /// <summary>
        /// Expects a non-null response. The detail text is built from Message and Log as in the
        /// test commands, and Result 0 picks the success box, while any other value picks the
        /// warning box.
        /// </summary>
        private void ProcessCreateSchemaResponse(VMSManagedDatabases.CommandResponse response)
        {
            var message = response.Message + "\r\n\r\n" + response.Log;
            message = message.Trim();
            if (string.IsNullOrWhiteSpace(message))
                message = null;
            if (response.Result == 0)
            {
                DialogUtils.ShowMessageBox2(Resources.Dialog_Caption_Information,
                    Resources.ExternalDatabaseDetailViewModel_Database_schema_creation_completed,
                    message, MessageBoxButtons.OK, MessageBoxIcon.Information,
                    CscMessageBoxViewModel.MessageBoxMode.RightTextAlignment, null, message != null);
            }
            else
            {
                DialogUtils.ShowMessageBox2(Resources.Dialog_Caption_Warning,
                    Resources.ExternalDatabaseDetailViewModel_Database_schema_creation_failed, message,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    CscMessageBoxViewModel.MessageBoxMode.LeftTextAlignment, null, message != null);
            }
        }

        /// <summary>
        /// Same formatting and Result rule as schema creation, with the reset texts.
        /// </summary>
        private void ProcessResetSchemaResponse(VMSManagedDatabases.CommandResponse response)
        {
            var message = response.Message + "\r\n\r\n" + response.Log;
            message = message.Trim();
            if (string.IsNullOrWhiteSpace(message))
                message = null;
            if (response.Result == 0)
            {
                DialogUtils.ShowMessageBox2(Resources.Dialog_Caption_Information,
                    Resources.ExternalDatabaseDetailViewModel_Database_schema_reset_completed,
                    message, MessageBoxButtons.OK, MessageBoxIcon.Information,
                    CscMessageBoxViewModel.MessageBoxMode.RightTextAlignment, null, message != null);
            }
            else
            {
                DialogUtils.ShowMessageBox2(Resources.Dialog_Caption_Warning,
                    Resources.ExternalDatabaseDetailViewModel_Database_schema_reset_failed, message,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    CscMessageBoxViewModel.MessageBoxMode.LeftTextAlignment, null, message != null);
            }
        }

        /// <summary>
        /// Sends a Reset request within the CreateSchema test category. Its error handling matches
        /// CreateSchema: a nonzero return code throws CSException, and a parse failure propagates
        /// to the caller.
        /// </summary>
        private async Task<VMSManagedDatabases.CommandResponse> ResetSchema()
        {
            var configuration = new VMSManagedDatabases.AuditConfiguration
            {
                DatabaseType = DatabaseType.ToDatabaseType(),
                ConnectionString = ConnectionString,
                MaxDaysToKeep = MaxDaysToKeep,
                MaxRecordsToKeep = MaxRecordsToKeep
            };
            var commandRequest = new VMSManagedDatabases.AuditCommandRequest
            {
                RequestGuid = Guid.NewGuid(),
                Configuration = configuration,
                RequestType = VMSManagedDatabases.DatabaseCommandRequestType.Reset
            };
            var requestJson = VMSManagedDatabases.Serializer.Serialize(commandRequest);

            string responseJson = null;
            var task = Globals.CurrentSession.DataManager.DoAsync(
                s =>
                    s.TestExternalDatabaseConfiguration(ExternalDatabase.ExternalDatabaseType.Audit, ConfigurationTestRequestType.CreateSchema, requestJson,
                        out responseJson), CancellationToken.None);
            await DialogUtils.DoWithUiProgressAsync(task, Resources.ExternalDatabaseDetailViewModel_Resetting_schema,
                Resources.ExternalDatabaseDetailViewModel_Resetting_schema);
            int retVal = await task;
            if (retVal != 0)
                throw new CSException(retVal);

            var responseMessage = VMSManagedDatabases.Serializer.Deserialize<VMSManagedDatabases.CommandResponse>(responseJson);

            return responseMessage;
        }
    }
    #endregion ExternalAuditViewModel
}
