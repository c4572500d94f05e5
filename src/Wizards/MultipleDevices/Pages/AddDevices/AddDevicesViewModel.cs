/*
 * View model for the add-devices page. It loads device models from the session cache, leaving out
 * those with camera or microphone capability, and creates devices with their channels in the
 * parent wizard view model. SelectedModel, ModelName and Amount each refresh the commands when
 * they change, so AddCommand's enabled state follows them. Selecting a non-null model overwrites
 * ModelName with the model's title. Running the command creates Amount devices, each with a title
 * not yet used in the local or persisted sets, then one channel per model channel, while
 * list-change events on the parent's device and channel lists are suspended.
 */
#region Using directives

using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

#endregion

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.AddDevices
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using System.Linq;

    #endregion

    /// <summary>Provides view model for adding devices.</summary>
    public class AddDevicesViewModel : MultipleDevicesPageViewModel
    {
        #region Fields

        /// <summary>Holds the list of device models.</summary>
        private readonly UiBindingList<DeviceModelWrapper> _models = new UiBindingList<DeviceModelWrapper>();

        /// <summary>
        /// The parent owns the device and channel lists, the local and persisted entity sets, and
        /// the title uniqueness counter.
        /// </summary>
        private readonly MultipleDeviceViewModel _parentViewModel;

        /// <summary>
        /// It starts at 1, so the command can run as soon as a model is selected. The view's spin
        /// edit limits the value to 1 to 9999.
        /// </summary>
        private int _amount = 1;

        private string _modelName;

        private DeviceModelWrapper _selectedModel;

        #endregion
        #region Construction

        /// <summary>Initializes a new instance of the <see cref="AddDevicesViewModel"/> class.</summary>
        public AddDevicesViewModel(MultipleDeviceViewModel parentViewModel)
        {
            _parentViewModel = parentViewModel;

            // A model with either flag is left out. For example, a model whose only capability is
            // Microphone never appears in the list.
            _models.Reset(Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>().Values.Where(x => !x.Capabilities.HasAnyFlag(DeviceModelCapabilities.Camera | DeviceModelCapabilities.Microphone)));

            AddCommand = new HardCommand(ExecuteAddCommand, CanExecuteAddCommand);
        }

        #endregion

        #region MultipleDevicesPageViewModel
        /// <inheritdoc/>
        public override MultipleDeviceGridViewType MultipleDeviceGridViewType => MultipleDeviceGridViewType.Device;
        #endregion

        #region Properties

        /// <summary>Gets or sets the selected model.</summary>
        public DeviceModelWrapper SelectedModel
        {
            get
            {
                return _selectedModel;
            }
            set
            {
                // The nested code runs only when SetProperty reports a change. Setting null keeps
                // the previous ModelName.
                if (SetProperty(ref _selectedModel, value, nameof(SelectedModel)))
                {
                    if (value != null)
                    {
                        ModelName = value.Title;
                    }

                    NotifyCommands();
                }
            }
        }

        /// <summary>Gets the devices models.</summary>
        public BindingList<DeviceModelWrapper> Models => _models;

        /// <summary>Gets or sets the resource name of the model.</summary>
        public string ModelName
        {
            get
            {
                return _modelName;
            }
            [UsedImplicitly]
            set
            {
                if (SetProperty(ref _modelName, value, nameof(ModelName)))
                {
                    NotifyCommands();
                }
            }
        }

        /// <summary>Gets the add command.</summary>
        public ICommand AddCommand { get; private set; }
        #endregion
        #region Private methods

        private bool CanExecuteAddCommand()
        {
            // All three must hold: a selected model, a non-blank name and a positive amount.
            return SelectedModel != null && !string.IsNullOrWhiteSpace(ModelName) && _amount > 0;
        }
        private void ExecuteAddCommand()
        {
            // Events on both parent lists stay suspended for the whole batch. The using blocks
            // restore them even if creation throws partway.
            using (_parentViewModel.Channels.SuspendListChangedEvents())
            using (_parentViewModel.Devices.SuspendListChangedEvents())
            {
                // The cached model is looked up by the selected model's id and used only for the
                // device's default port.
                DeviceModelWrapper deviceModel = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>().GetValueOrDefault(SelectedModel.Id);

                // The device title index is shared across all devices in the batch and never
                // resets. Because it is not advanced after a device is added, the next device gets
                // a different title only if the just-added device is counted by the ValueCount
                // check.
                var incrementTitleIndex = 1;
                for (var i = 0; i < _amount; i++)
                {
                    var newDevice = new Device
                    {
                        Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                        Title = CsObjectHelpers.ComposeDeviceTitle(ModelName, incrementTitleIndex),
                        ModelId = SelectedModel.Id,
                        ConfigFlags = SelectedModel.Capabilities,
                        ParentId = Globals.CurrentSession.Server.Id,
                        Port = deviceModel.GetDefaultPort()
                    };

                    // The index increases until no Device in the local or persisted set has the
                    // same Title. With indexes 1 and 2 already taken, the device gets index 3.
                    while (_parentViewModel.ResourceUniqueStringsManager.ValueCount<Device>(new EntitySet[] { _parentViewModel.LocalSet, _parentViewModel.PersistedSet }, "Title", newDevice.Title) != 0)
                    {
                        incrementTitleIndex++;
                        newDevice.Title = CsObjectHelpers.ComposeDeviceTitle(ModelName, incrementTitleIndex);
                    }

                    // The device is added before its channels, which take newDevice.Id as their
                    // ParentId.
                    _parentViewModel.AddDevice(newDevice);

                    // The channel title index restarts at 1 for each device.
                    var incrementDeviceTitleIndex = 1;
                    for (var j = 0; j < SelectedModel.ChannelCount; j++)
                    {
                        // Index runs from 0 to ChannelCount − 1. A model with zero channels
                        // produces a device with no channels.
                        var newChannel = new DeviceChannel
                        {
                            Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                            Index = j,
                            ParentId = newDevice.Id,
                            Title = CsObjectHelpers.ComposeDeviceChannelTitle(
                                SelectedModel.Title,
                                newDevice.Title,
                                incrementDeviceTitleIndex,
                                SelectedModel.ChannelCount > 1),
                            SourceGuid = Guid.NewGuid(),
                        };

                        while (_parentViewModel.ResourceUniqueStringsManager.ValueCount<DeviceChannel>(new EntitySet[] { _parentViewModel.LocalSet, _parentViewModel.PersistedSet }, "Title", newChannel.Title) != 0)
                        {
                            incrementDeviceTitleIndex++;
                            // In a retry, the numbering flag also becomes true once the index
                            // passes 1. So a single-channel device whose plain title is taken gets
                            // a numbered channel title.
                            newChannel.Title = CsObjectHelpers.ComposeDeviceChannelTitle(SelectedModel.Title, newDevice.Title, incrementDeviceTitleIndex, SelectedModel.ChannelCount > 1 || incrementDeviceTitleIndex > 1);
                        }

                        _parentViewModel.AddChannel(newChannel);
                    }
                }
            }
        }
        #endregion
        #region Properties

        /// <summary>Gets or sets the amount.</summary>
        public int Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                // A change in amount re-evaluates whether the add command can execute.
                if (SetProperty(ref _amount, value, nameof(Amount)))
                {
                    NotifyCommands();
                }
            }
        }

        #endregion
    }
}
