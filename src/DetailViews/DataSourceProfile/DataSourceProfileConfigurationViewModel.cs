/*
 * Edits how a data source profile parses incoming point-of-sale data, and lets the user try that
 * setup on sample bytes. Load unpacks the profile's config into the editor: code page, line
 * separator, the non-printable flag, and a mapping table with seven fixed rule rows followed by
 * every regex rule. Save and the test command both rebuild a config from the editor through
 * GetConfig. Sample bytes come from a file, or from a live receiver on a server connection that
 * appends each chunk to the editor's Data and raises DataUpdated. A live session holds a
 * connection reference and a receiver from the load-from-profile command until the stop command,
 * which also runs when the dialog closes or the connection drops.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.DataSourceProfile;
using CscProperties = Csc.Properties;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile;

public class DataSourceProfileConfigurationViewModel :
    GarvanexPageViewModel,
    ICSObjectPageViewModel
{
    /// <summary>
    /// Created once and handed to every receiver this view model creates, so each session's chunks
    /// reach DataReceiverHandlerDataReceived through the one subscription made in the constructor.
    /// </summary>
    private readonly DataSourceDataReceiverHandler _dataReceiverHandler;
    /// <summary>
    /// Non-null only during a live session; it holds one AddRef that ExecuteStopCommand pairs with
    /// ReleaseRef.
    /// </summary>
    private CscConnection _connection;
    private readonly DataSourceProfileEditDataContext _context;
    /// <summary>
    /// Byte total of the current live session; ExecuteLoadFromDataProfileCommand resets it to 0 and
    /// each received chunk adds its length.
    /// </summary>
    private long _receivedBytesInLastSession;
    private CentralServer.DataSourceDataReceiver _receiver;
    /// <summary>
    /// Profile passed to the last Load; IsNew reads it and yields false before any Load.
    /// </summary>
    private CentralServer.DataSourceProfile _resource;

    /// <summary>
    /// The parent is cast to IDialogViewModel, so a parent of any other type throws
    /// InvalidCastException here; the subscription ends a live session when the dialog closes.
    /// </summary>
    protected override void OnParent(ICscObjectViewModel viewModel)
    {
        base.OnParent(viewModel);

        ((IDialogViewModel)viewModel).Closing += ViewModel_Closing;
    }

    private void ViewModel_Closing(object sender, ClosingEventArgs e)
    {
        // ExecuteStopCommand checks the receiver and the connection for null, so closing with no
        // session running only resets IsReceivingData.
        StopCommand.Execute(null);
    }

    public DataSourceProfileConfigurationViewModel(DataSourceProfileEditDataContext context)
    {
        Validation = ValidationType.All;

        _context = context;

        _dataReceiverHandler = new DataSourceDataReceiverHandler();
        _dataReceiverHandler.DataReceived += DataReceiverHandlerDataReceived;
        // The editor starts with the system's default ANSI code page and with non-printable
        // stripping on; Load overwrites both from the stored config.
        DataProfileEditor = new DataProfileEditor(context)
                            {
                                CodePage = System.Text.Encoding.Default.CodePage,
                                RemoveNonPrintableCharacters = true
                            };
        RegisterSubModel(() => DataProfileEditor);

        LoadFromDataProfileCommand =
            new HardCommand(ExecuteLoadFromDataProfileCommand, CanExecuteLoadFromDataProfileCommand);
        LoadFromFileCommand =
            new HardCommand(ExecuteLoadFromFileCommand, CanExecuteLoadFromFileCommand);
        StopCommand = new HardCommand(ExecuteStopCommand, CanExecuteStopCommand);
        ClearCommand = new HardCommand(ExecuteClearCommand, CanExecuteClearCommand);
        TestCommand = new HardCommand(ExecuteTestCommand, CanExecuteTestCommand);
        SaveToFileCommand = new HardCommand(ExecuteSaveToFileCommand, CanExecuteSaveToFileCommand);

        // Sets up validation rules
        DataProfileEditor.AddValidationRule(
            () => DataProfileEditor.CodePage,
            () => this,
            x => x.DataProfileEditor.CodePage != 0,
            x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldMustContainValue_ErrorFormat),
            ValidationSeverity.Error);
        // An empty LineEndingType stands for a custom line ending, which must then be non-empty;
        // for example LineEndingType "" with CustomLineEnding null fails, while "" with a
        // non-empty custom value passes.
        DataProfileEditor.AddValidationRule(
            () => DataProfileEditor.CustomLineEnding,
            () => this,
            x =>
                x.DataProfileEditor.LineEndingType != string.Empty ||
                !string.IsNullOrEmpty(x.DataProfileEditor.CustomLineEnding),
            x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldMustContainValue_ErrorFormat),
            ValidationSeverity.Error);
        // The chosen LineEndingType must match one of the LineEndings keys, each cast to string
        // before comparison.
        DataProfileEditor.AddValidationRule(
            () => DataProfileEditor.LineEndingType,
            () => this,
            x =>
                x.DataProfileEditor.LineEndings.Select(e => (string)e.Key)
                    .Contains(x.DataProfileEditor.LineEndingType),
            x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat),
            ValidationSeverity.Error);
    }

    public ICommand ClearCommand { get; }

    [TrackChanges(TrackChangesDetectionOptions.PropertyRecursivelyUsingIChangeable)]
    public DataProfileEditor DataProfileEditor { get; }

    [TrackChanges]
    public bool IsNew => _resource?.IsNew() ?? false;

    [NotifyPropertyChanged(false)]
    public bool IsReceivingData { get; private set; }

    public ICommand LoadFromDataProfileCommand { get; }

    public ICommand LoadFromFileCommand { get; }

    public ICommand SaveToFileCommand { get; }

    public ICommand StopCommand { get; }

    public ICommand TestCommand { get; }

    public string Text => DataProfileEditor.Text;

    /// <summary>
    /// The resource must be a DataSourceProfile, otherwise the cast throws.
    /// </summary>
    public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
    {
        _resource = (CentralServer.DataSourceProfile)resource;

        CentralServer.DataSourceProfilePosConfig config = _resource.GetConfigAsPos();

        DataProfileEditor.CodePage = config.CharacterSet;
        DataProfileEditor.LineEnding = config.LineSeparator;
        DataProfileEditor.RemoveNonPrintableCharacters =
            config.Flags.HasFlag(CentralServer.PosConfigFlags.RemoveNonPrintableCharacters);

        // The table is emptied and rebuilt while its list-changed events are suspended.
        using (DataProfileEditor.MappingsViewModel.TableViewModel.Items.SuspendListChangedEvents(true))
        {
            DataProfileEditor.MappingsViewModel.TableViewModel.Items.Clear();

            // Datetime
            DataProfileEditor.MappingsViewModel.TableViewModel.Items.Add(
                GetMappingTableItem(
                    config.Rules.FirstOrDefault(x => x.Flags.HasFlag(CentralServer.PosConfigRuleFlags.DateTime13)) ??
                    new CentralServer.DataSourceProfilePosConfig.Rule()
                    {
                        Flags = CentralServer.PosConfigRuleFlags.DateTime13
                    }));

            DataProfileEditor.MappingsViewModel.TableViewModel.Items.Add(
                GetMappingTableItem(
                    config.Rules.FirstOrDefault(x => x.Flags.HasFlag(CentralServer.PosConfigRuleFlags.DateTime14)) ??
                    new CentralServer.DataSourceProfilePosConfig.Rule()
                    {
                        Flags = CentralServer.PosConfigRuleFlags.DateTime14
                    }));

            // Conditional Repeat
            DataProfileEditor.MappingsViewModel.TableViewModel.Items.Add(
                GetMappingTableItem(
                    config.Rules.FirstOrDefault(x => x.Flags.HasFlag(CentralServer.PosConfigRuleFlags.Repeat)) ??
                    new CentralServer.DataSourceProfilePosConfig.Rule()
                    {
                        Flags = CentralServer.PosConfigRuleFlags.Repeat
                    }));

            // Command Encoding
            DataProfileEditor.MappingsViewModel.TableViewModel.Items.Add(
                GetMappingTableItem(
                    config.Rules.FirstOrDefault(x => x.Flags.HasFlag(CentralServer.PosConfigRuleFlags.CommandEncoding)) ??
                    new CentralServer.DataSourceProfilePosConfig.Rule()
                    {
                        Flags = CentralServer.PosConfigRuleFlags.CommandEncoding
                    }));

            // ENQ / ACK
            DataProfileEditor.MappingsViewModel.TableViewModel.Items.Add(
                GetMappingTableItem(
                    config.Rules.FirstOrDefault(x => x.Flags.HasFlag(CentralServer.PosConfigRuleFlags.CommandEnqAck)) ??
                    new CentralServer.DataSourceProfilePosConfig.Rule()
                    {
                        Flags = CentralServer.PosConfigRuleFlags.CommandEnqAck
                    }));

            // XOFF / XON
            DataProfileEditor.MappingsViewModel.TableViewModel.Items.Add(
                GetMappingTableItem(
                    config.Rules.FirstOrDefault(x => x.Flags.HasFlag(CentralServer.PosConfigRuleFlags.CommandXOnOff)) ??
                    new CentralServer.DataSourceProfilePosConfig.Rule()
                    {
                        Flags = CentralServer.PosConfigRuleFlags.CommandXOnOff
                    }));

            // Devices
            DataProfileEditor.MappingsViewModel.TableViewModel.Items.Add(
                GetMappingTableItem(
                    config.Rules.FirstOrDefault(x => x.Flags.HasFlag(CentralServer.PosConfigRuleFlags.Device)) ??
                    new CentralServer.DataSourceProfilePosConfig.Rule()
                    {
                        Flags = CentralServer.PosConfigRuleFlags.Device
                    }));

            // Add other rules
            foreach (CentralServer.DataSourceProfilePosConfig.Rule rule in config.Rules.Where(
                         x => x.Flags.HasFlag(CentralServer.PosConfigRuleFlags.Regex)))
            {
                DataProfileEditor.MappingsViewModel.TableViewModel.Items.Add(GetMappingTableItem(rule));
            }
        }

        ResetChanges();
        UpdateState();
    }

    /// <summary>
    /// The profile's config is replaced by one built from the editor's current state; the request
    /// is not used.
    /// </summary>
    public void Save(CentralServer.ICSObject resource, UpdateRequest request)
    {
        var profile = (CentralServer.DataSourceProfile)resource;

        CentralServer.DataSourceProfilePosConfig config = GetConfig();
        profile.SetPosConfig(config);
    }

    public event EventHandler<DataUpdatedArgs> DataUpdated;

    /// <summary>
    /// For each child that is a ValidatableViewModel, yields a source for this view model under the
    /// child's key, then all of that child's own sources; other children add nothing.
    /// </summary>
    public override IEnumerable<DataObjectSource> GetDataObjectSources()
    {
        foreach (var child in Children)
        {
            var validatable = child.Value as ValidatableViewModel;
            if (validatable != null)
            {
                yield return new DataObjectSource(this, child.Key);
                foreach (var source in validatable.GetDataObjectSources())
                {
                    yield return source;
                }
            }
        }
    }


    protected virtual void OnTextAppended(DataUpdatedArgs e)
    {
        // Copying the delegate to a local first means a handler removed after the check cannot
        // leave a null delegate to be invoked.
        EventHandler<DataUpdatedArgs> handler = DataUpdated;
        handler?.Invoke(this, e);
    }

    private bool CanExecuteClearCommand()
    {
        return true;
    }

    private bool CanExecuteLoadFromDataProfileCommand()
    {
        return !IsReceivingData;
    }

    private bool CanExecuteLoadFromFileCommand()
    {
        return !IsReceivingData;
    }

    private bool CanExecuteSaveToFileCommand()
    {
        // Saving needs at least one byte; a cleared editor holds an empty array, which disables
        // this.
        return DataProfileEditor.Data != null && DataProfileEditor.Data.Length > 0;
    }

    private bool CanExecuteStopCommand()
    {
        return IsReceivingData;
    }

    private bool CanExecuteTestCommand()
    {
        return true;
    }

    private void ConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
    {
        // The check and the stop run through Globals.PostOnUi; only a disconnect while receiving
        // ends the session, other state changes are ignored.
        Globals.PostOnUi(() =>
                         {
                             if (e.ConnectionState == ConnectionState.Disconnected && IsReceivingData)
                             {
                                 StopCommand.Execute(null);
                             }
                         });
    }

    private void DataReceiverHandlerDataReceived(object sender,
        DataSourceDataReceiverHandler.DataReceivedEventArgs e)
    {
        // Each chunk grows Data by copying into a new array of the combined length: with 10 bytes
        // held and 4 received, a 14-byte array gets the old bytes at 0..9 and the new ones at
        // 10..13.
        _receivedBytesInLastSession += e.Data.Length;

        var data = new byte[DataProfileEditor.Data.Length + e.Data.Length];
        Buffer.BlockCopy(DataProfileEditor.Data, 0, data, 0, DataProfileEditor.Data.Length);
        Buffer.BlockCopy(e.Data, 0, data, DataProfileEditor.Data.Length, e.Data.Length);

        DataProfileEditor.Data = data;

        // Only the new chunk is decoded, so listeners get this chunk's text and its byte count,
        // not the whole buffer.
        OnTextAppended(new DataUpdatedArgs(DataProfileEditor.ProcessText(e.Data), e.Data.Length));
    }

    private void ExecuteClearCommand()
    {
        // Clearing sets an empty array rather than null, so appending received chunks and the
        // Length check for saving keep working.
        DataProfileEditor.Data = new byte[0];
    }

    private void ExecuteLoadFromDataProfileCommand()
    {
        // Id 0 is passed as the starting selection; if the picker returns false nothing changes
        // and no session starts.
        CentralServer.IResource resource = new CentralServer.Resource { Id = 0 };
        if (!Common.Utils.SelectDataSource(ref resource,
                false,
                false))
            return;
        // The chosen data source is read from the session cache, and its ServerId picks the
        // connection to receive on.
        CentralServer.DataSource dataSource = Globals.CurrentSession.DataReader
                         .GetCachedItem<CentralServer.DataSource>(resource.Id);

        _connection = Globals.GetConnection(dataSource.ServerId);
        _connection.AddRef();
        // The state handler is attached before EnsureConnection and detached in
        // ExecuteStopCommand.
        _connection.ConnectionStateChanged += ConnectionStateChanged;
        _connection.EnsureConnection();

        DataManager manager = _connection.DataManager;
        // The receiver is built on the connection's DataManager around the shared handler; the
        // byte count is reset before the data source is added.
        _receiver = manager.Do(x => x.CreateDataSourceDataReceiver(_dataReceiverHandler));
        _receivedBytesInLastSession = 0;
        _receiver.AddDataSource(dataSource.Id);
        IsReceivingData = true;
        UpdateState();
    }

    private void ExecuteLoadFromFileCommand()
    {
        var openFileDialog = new OpenFileDialog
                             {
                                 Title = CscProperties.Resources.DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Select_file,
                                 InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                                 Filter = CscProperties.Resources.DataSourceProfileConfigurationViewModel_ExecuteLoadFromFileCommand_Filter_All_Files,
                                 FilterIndex = 1
                             };

        if (openFileDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        string filename = openFileDialog.FileName;
        // The whole file replaces any held data rather than being appended.
        DataProfileEditor.Data = File.ReadAllBytes(filename);

        UpdateState();
    }

    private void ExecuteSaveToFileCommand()
    {
        // FilterIndex is 1-based, so 2 preselects the text filter, matching the default name
        // data.txt.
        var dialog = new SaveFileDialog
                     {
                         InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                         Filter = "Binary data file (*.bin)|*.bin|Text file (*.txt)|*.txt|All files (*.*)|*.*",
                         FilterIndex = 2,
                         FileName = $"data.txt",
                         OverwritePrompt = true
                     };

        if (dialog.ShowDialog() != DialogResult.OK)
            return;

        string path = dialog.FileName;

        // Write failures are shown in an exception dialog rather than thrown to the caller.
        try
        {
            File.WriteAllBytes(path, DataProfileEditor.Data);
        }
        catch (Exception e)
        {
            DialogUtils.ShowExceptionDialog(e, null);
        }
    }

    private void ExecuteStopCommand()
    {
        // The receiver is disposed before the connection is released; each field is nulled after
        // use, so a repeat call only resets IsReceivingData and updates state.
        _receiver?.Dispose();
        _receiver = null;
        if (_connection != null)
        {
            _connection.ConnectionStateChanged -= ConnectionStateChanged;
            _connection.ReleaseRef();
            _connection = null;
        }

        IsReceivingData = false;
        UpdateState();
    }

    private void ExecuteTestCommand()
    {
        List<CentralServer.PosData> posData;
        // The parser uses a config built from the editor's current, possibly unsaved, settings and
        // is disposed before the results dialog opens.
        using (var parser = new CentralServer.PosDataParser(GetConfig()))
        {
            posData = parser.ProcessData(DataProfileEditor.Data);
        }

        var model = new TestViewModel();
        model.SetData(posData);

        DialogUtils.ShowDialogView(new TestView { ViewModel = model }, null);
    }

    /// <summary>
    /// Builds a config from the editor: code page, line separator, and either
    /// RemoveNonPrintableCharacters or None as flags, plus the rule of each table row in row order.
    /// </summary>
    private CentralServer.DataSourceProfilePosConfig GetConfig()
    {
        var config = new CentralServer.DataSourceProfilePosConfig
                     {
                         CharacterSet = DataProfileEditor.CodePage,
                         LineSeparator = DataProfileEditor.LineEnding,
                         Flags = DataProfileEditor.RemoveNonPrintableCharacters
                                     ? CentralServer.PosConfigFlags.RemoveNonPrintableCharacters
                                     : CentralServer.PosConfigFlags.None
                     };

        foreach (var item in DataProfileEditor.MappingsViewModel.TableViewModel.Items)
        {
            CentralServer.DataSourceProfilePosConfig.Rule rule = item.RuleEditor.GetRule();
            // Rows whose editor returns no rule are left out of the config.
            if (rule != null)
            {
                config.Rules.Add(rule);
            }
        }

        return config;
    }

    /// <summary>
    /// The first flag matched in this order picks the row kind, so a rule with both Repeat and
    /// Regex becomes a Repeat row. Repeat and Regex rows pass true, false as the two flags; the
    /// rest pass false, true. A rule with none of these flags yields null.
    /// </summary>
    private MappingsTableItem GetMappingTableItem(CentralServer.DataSourceProfilePosConfig.Rule rule)
    {
        RuleViewModel ruleViewModel;

        if (rule.Flags.HasFlag(CentralServer.PosConfigRuleFlags.DateTime13))
        {
            ruleViewModel = new RuleViewModel(CentralServer.PosConfigRuleFlags.DateTime13,
                                              false,
                                              true);
        }
        else if (rule.Flags.HasFlag(CentralServer.PosConfigRuleFlags.DateTime14))
        {
            ruleViewModel = new RuleViewModel(CentralServer.PosConfigRuleFlags.DateTime14,
                                              false,
                                              true);
        }
        else if (rule.Flags.HasFlag(CentralServer.PosConfigRuleFlags.Repeat))
        {
            ruleViewModel = new RuleViewModel(CentralServer.PosConfigRuleFlags.Repeat,
                                              true,
                                              false);
        }
        else if (rule.Flags.HasFlag(CentralServer.PosConfigRuleFlags.CommandEncoding))
        {
            ruleViewModel = new RuleViewModel(CentralServer.PosConfigRuleFlags.CommandEncoding,
                                              false,
                                              true);
        }
        else if (rule.Flags.HasFlag(CentralServer.PosConfigRuleFlags.CommandEnqAck))
        {
            ruleViewModel = new RuleViewModel(CentralServer.PosConfigRuleFlags.CommandEnqAck,
                                              false,
                                              true);
        }
        else if (rule.Flags.HasFlag(CentralServer.PosConfigRuleFlags.CommandXOnOff))
        {
            ruleViewModel = new RuleViewModel(CentralServer.PosConfigRuleFlags.CommandXOnOff,
                                              false,
                                              true);
        }
        else if (rule.Flags.HasFlag(CentralServer.PosConfigRuleFlags.Regex))
        {
            ruleViewModel = new RuleViewModel(CentralServer.PosConfigRuleFlags.Regex,
                                              true,
                                              false);
        }
        else if (rule.Flags.HasFlag(CentralServer.PosConfigRuleFlags.Device))
        {
            ruleViewModel = new RuleViewModel(CentralServer.PosConfigRuleFlags.Device,
                                              false,
                                              true);
        }
        else
        {
            return null;
        }

        if (rule.Flags.HasFlag(CentralServer.PosConfigRuleFlags.Repeat))
        {
            // Repeat rules gain RepeatConditional before being shown, so Flags Repeat becomes
            // Repeat | RepeatConditional; the passed rule object itself is changed.
            rule.Flags |= CentralServer.PosConfigRuleFlags.RepeatConditional;
        }

        ruleViewModel.SetRule(rule);

        return new MappingsTableItem(ruleViewModel, _context);
    }

    /// <summary>
    /// Carries one received chunk: Text is its decoded text and Length its size in bytes, which can
    /// differ from Text.Length.
    /// </summary>
    public class DataUpdatedArgs : EventArgs
    {
        public DataUpdatedArgs(string text, int length)
        {
            Text = text;
            Length = length;
        }

        public int Length { get; private set; }

        public string Text { get; private set; }
    }
}
