/*
 * Collects the settings for a new replication channel in a dialog: device model, folder, server,
 * mainstream storage, recording configuration and a replication offset in days. The constructor
 * fills defaults and wires each command to a private handler. Each selection handler passes the
 * current value by reference to a picker, keeps the result only when the picker reports a choice,
 * and then calls Update. OK and Cancel close the dialog with true or false. Afterwards the caller
 * can read the chosen IDs and call GetConfiguration, which turns the offset into an hours-based
 * configuration keyed by the model kind.
 */
using System.Collections.Generic;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common.Folders;
using Garvanex.Shell.Views.DetailViews.Channel;
using CentralServer;

namespace Garvanex.Shell.Views.Common
{
  public sealed class CreateReplicationViewModel : DialogViewModel
  {
    #region Attributes

    #region Private

    /// <summary>
    /// Backing field for ReplicationOffsetDays, held in days; GetConfiguration multiplies it by 24
    /// to get hours.
    /// </summary>
    private int _replicationOffsetDays;

    #endregion

    #endregion

    #region Public

    #region +CreateReplicationViewModel()

    public CreateReplicationViewModel()
    {
      // A default of 30 days becomes 30 * 24 = 720 hours in GetConfiguration.
      _replicationOffsetDays = 30;
      Caption = Resources.CreateReplicationViewModel_Caption_Replication_channel_options;
      IconBitmap = Images.icon_16_replication_channel;
      FolderId = Globals.CurrentSession.DefaultFolderId;
      // Starting with the plain replication model means GetConfiguration fills the
      // ChannelReplication entry unless the user picks the file-based model.
      ModelId = BuiltInDeviceModels.Replication;
      SelectModelIdCommand = new HardCommand(ExecuteSelectModelIdCommand);
      SelectFolderIdCommand = new HardCommand(ExecuteSelectFolderIdCommand, CanExecuteSelectFolderIdCommand);
      SelectServerCommand = new HardCommand(ExecuteSelectServerCommand);
      SelectRecordingConfigurationCommand = new HardCommand(ExecuteSelectRecordingConfigurationCommand);
      // SelectStorageCommand has only a getter, so it can be assigned only here in the
      // constructor.
      SelectStorageCommand = new HardCommand(ExecuteSelectStorageCommand, CanExecuteSelectStorageCommand);
      OkCommand = new HardCommand(ExecuteOkCommand);
      CancelCommand = new HardCommand(ExecuteCancelCommand);
      // Keeps ReplicationOffsetDays within 1 to 365 and reports the range message otherwise; at
      // the upper end that is 365 * 24 = 8760 hours.
      AddValidationRule(() => ReplicationOffsetDays, () => this, x => x.ReplicationOffsetDays.IsInRange(1, 365), x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 1, 365));
    }

    #endregion

    #region +ModelId : int

    /// <summary>
    /// The two model IDs compared in GetConfiguration and ExecuteOkCommand decide which
    /// configuration key is filled and whether the recording configuration is cleared.
    /// </summary>
    [NotifyPropertyChanged(false)]
    public int ModelId
    {
      get;
      private set;
    }

    #endregion

    #region +OkCommand : ICommand

    public ICommand OkCommand
    {
      get;
      private set;
    }

    #endregion

    #region +RecordingConfigurationId : int

    [NotifyPropertyChanged(false)]
    public int RecordingConfigurationId
    {
      get;
      private set;
    }

    #endregion

    #region +ReplicationOffsetDays : int

    [NotifyPropertyChanged(false)]
    public int ReplicationOffsetDays
    {
      get
      {
        return _replicationOffsetDays;
      }
      set
      {
        // Stores the value through SetField on the backing field instead of an auto-property.
        SetField(ref _replicationOffsetDays, value);
      }
    }

    #endregion

    #region +SelectFolderIdCommand : ICommand

    [NotifyPropertyChanged(false)]
    public ICommand SelectFolderIdCommand
    {
      get;
      private set;
    }

    #endregion

    #region +SelectModelIdCommand : ICommand

    [NotifyPropertyChanged(false)]
    public ICommand SelectModelIdCommand
    {
      get;
      private set;
    }

    #endregion

    #region +SelectRecordingConfigurationCommand : ICommand
    
    public ICommand SelectRecordingConfigurationCommand
    {
      get;
      private set;
    }

    #endregion
    #region +SelectServerCommand : ICommand

    public ICommand SelectServerCommand
    {
      get;
      private set;
    }

    #endregion

    #region +SelectStorageCommand : ICommand

    public ICommand SelectStorageCommand
    {
      get;
    }

    #endregion

    #region +MainstreamStorageId : int

    /// <summary>
    /// Tied to the chosen server; ExecuteSelectServerCommand resets it to 0 whenever a new server
    /// is accepted.
    /// </summary>
    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public int MainstreamStorageId
    {
      get;
      private set;
    }

    #endregion

    #region +FolderId : int

    [NotifyPropertyChanged(false)]
    public int FolderId
    {
      get;
      private set;
    }

    #endregion
    #region +CancelCommand : ICommand

    public ICommand CancelCommand
    {
      get;
      private set;
    }

    #endregion

    #region +ServerId : int

    [NotifyPropertyChanged(false)]
    public int ServerId
    {
      get;
      private set;
    }

    #endregion

    #endregion

    #region Methods

    #region Public

    #region GetConfiguration() : Dictionary<string, object>

    /// <summary>
    /// Returns a dictionary with one entry. With the file-based model it holds a file-based
    /// replication configuration under ChannelFileBasedReplication; otherwise a replication
    /// configuration under ChannelReplication. Either way the offset is in hours, e.g. 30 days
    /// gives 720.
    /// </summary>
    public Dictionary<string, object> GetConfiguration()
    {
      if (ModelId == BuiltInDeviceModels.FileBasedReplication)
      {
        var configuration = new Dictionary<string, object>();

        var replicationConfiguration = new FileBasedReplicationConfigurationViewModel.ReplicationConfiguration();
        replicationConfiguration.ReplicationOffset = ReplicationOffsetDays * 24;
        configuration[DeviceModelFeature.ChannelFileBasedReplication] = replicationConfiguration;

        return configuration;
      }
      else
      {
        var configuration = new Dictionary<string, object>();

        var replicationConfiguration = new ReplicationConfigurationViewModel.ReplicationConfiguration();
        // AlertRecording is fixed to false; the dialog sets only the offset.
        replicationConfiguration.AlertRecording = false;
        replicationConfiguration.ReplicationOffset = ReplicationOffsetDays * 24;
        configuration[DeviceModelFeature.ChannelReplication] = replicationConfiguration;

        return configuration;
      }
    }

    #endregion

    #endregion

    #region Private

    #region -CanExecuteSelectFolderIdCommand() : bool

    private bool CanExecuteSelectFolderIdCommand()
    {
      return true;
    }

    #endregion

    #region -CanExecuteSelectStorageCommand() : bool

    private bool CanExecuteSelectStorageCommand()
    {
      return true;
    }

    #endregion

    #region -ExecuteCancelCommand()

    private void ExecuteCancelCommand()
    {
      Close(false);
    }

    #endregion

    #region -ExecuteOkCommand()

    private void ExecuteOkCommand()
    {
      // The file-based model keeps no recording configuration, so any ID picked earlier is dropped
      // before the dialog closes with a positive result.
      if (ModelId == BuiltInDeviceModels.FileBasedReplication)
      {
        RecordingConfigurationId = 0;
      }

      Close(true);
    }

    #endregion

    #region -ExecuteSelectFolderIdCommand()

    private void ExecuteSelectFolderIdCommand()
    {
      var selectedFolderId = FolderId;
      // The picker edits a local copy, so FolderId stays unchanged when the selection is
      // cancelled.
      if (!FolderHelper.SelectFolder(ref selectedFolderId, null))
      {
        return;
      }

      FolderId = selectedFolderId;
      Update();
    }

    #endregion

    #region -ExecuteSelectModelIdCommand()

    private void ExecuteSelectModelIdCommand()
    {
      var model = new DeviceModelWrapper(ModelId);
      // Offers only models that have neither Video nor LayoutView capability but do have
      // AudioCapture.
      if (Utils.SelectDeviceModel(x => !x.Capabilities.HasAnyFlag(DeviceModelCapabilities.Video | DeviceModelCapabilities.LayoutView)
                                    && x.Capabilities.HasFlag(DeviceModelCapabilities.AudioCapture), ref model, false))
      {
        ModelId = model.Id;
        Update();
      }
    }

    #endregion

    #region -ExecuteSelectRecordingConfigurationCommand()

    private void ExecuteSelectRecordingConfigurationCommand()
    {
      // The current ID is wrapped in a Resource so the picker can start from it; the new ID is
      // taken only on success.
      IResource selectedResource = new Resource { Id = RecordingConfigurationId };
      if (Utils.SelectRecordingConfig(ref selectedResource))
      {
        RecordingConfigurationId = selectedResource.Id;
        Update();
      }
    }

    #endregion

    #region -ExecuteSelectServerCommand()

    private void ExecuteSelectServerCommand()
    {
      IResource selectedResource = new Resource { Id = ServerId };
      if (Utils.SelectServerForDevice(ref selectedResource, true, true))
      {
        ServerId = selectedResource.Id;
        // A storage chosen for the previous server no longer applies, so it is cleared and must be
        // picked again.
        MainstreamStorageId = 0;
        Update();
      }
    }

    #endregion

    #region -ExecuteSelectStorageCommand()

    private void ExecuteSelectStorageCommand()
    {
      // Build Resource Context with the selected mainstream server
      var context = new ResourceContext() { Server = new Server() { Id = ServerId } };

      // Select Mainstream Storage ID
      var selectedMainstreamId = MainstreamStorageId;
      if (Utils.SelectServerStorageId(ref selectedMainstreamId, context, false, false))
      {
        MainstreamStorageId = selectedMainstreamId;
      }

      // Update runs even when the storage selection is cancelled, unlike the other selection
      // handlers.
      Update();
    }

    #endregion

    #endregion

    #endregion
  }
}
