/*
 * A device detail page's view model that copies a CentralServer.Device into private fields on
 * Load, lets the user edit title, model, parent server and hardware or external source code, and
 * writes those values back on Save. Load writes the fields directly and then calls ResetChanges,
 * so only later edits count as changes. Picking a model through SelectDeviceModelCommand reloads
 * the parent's pages. For a new device it also sets the network page's port and checks whether a
 * license is available.
 */
#nullable enable
using System.ComponentModel;
using System.Linq.Expressions;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

#pragma warning disable 1591

namespace Garvanex.Shell.Views.DetailViews.Device
{
    using Server = CentralServer.Server;

    public class DeviceDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// Backing field read directly by Save and ValidateDeviceModel; Load sets it without going
        /// through the setter, so loading does not trigger Update or ReloadPages.
        /// </summary>
        private DeviceModelWrapper _deviceModel;
        private string? _hardwareId;
        private string? _modelLicenseMessageFormat;
        private int _parentId;
        /// <summary>
        /// The device passed to Load; CanExecuteSelectServerCommand returns false until it is set.
        /// </summary>
        private CentralServer.Device _resource;
        private string _title;

        public DeviceDetailViewModel()
        {
            AddValidationRule(() => Title,
                              () => this,
                              x => !string.IsNullOrWhiteSpace(x.Title),
                              _ => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));

            AddValidationRule(() => DeviceModelName,
                              () => this,
                              x => x.DeviceModel is not null,
                              _ => string.Format(Resources.GenericValidation_FieldCannotBeEmpty_ErrorFormat));

            // Passes while no license message format is stored; when one is, its text becomes the
            // error on DeviceModelName.
            AddValidationRule(() => DeviceModelName,
                              () => this,
                              x => _modelLicenseMessageFormat is null,
                              _ => string.Format(_modelLicenseMessageFormat!));

            SelectServerCommand = new HardCommand(ExecuteSelectServerCommand,
                                                  CanExecuteSelectServerCommand);

            SelectDeviceModelCommand = new HardCommand(ExecuteSelectDeviceModelCommand,
                                                       CanExecuteSelectDeviceModelCommand);

            GenerateExternalSourceCodeCommand = new HardCommand(ExecuteGenerateExternalSourceCodeCommand,
                                                                CanExecuteGenerateExternalSourceCodeCommand);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public DeviceModelWrapper DeviceModel
        {
            get => _deviceModel;
            private set
            {
                // Update and the parent's ReloadPages run only when SetField reports a real
                // change, so reselecting the same model does nothing.
                if (SetField(ref _deviceModel,
                             value))
                {
                    Update();
                    ParentViewModel.ReloadPages();
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public System.Drawing.Image? DeviceModelImage
        {
            get
            {
                if (DeviceModel == null)
                    return null;

                // Any non-null model gets the same camera icon.
                return ImageHelper.GetImage16(ImageType.Cameras);
            }
        }

        [NotifyPropertyChanged(false)]
        public string DeviceModelName
        {
            get
            {
                if (DeviceModel == null)
                    return string.Empty;

                return DeviceModel.GetDisplayTitle();
            }
        }

        /// <summary>
        /// Randomly generated code that Save stores as HardwareId instead of the typed value when
        /// the model is an external source.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string? ExternalSourceCode
        {
            get;
            private set;
        }

        public ICommand GenerateExternalSourceCodeCommand
        {
            get;
            private set;
        }


        [TrackChanges]
        public string? HardwareId
        {
            get => _hardwareId;
            [UsedImplicitly]
            set => SetProperty2(ref _hardwareId,
                                value,
                                nameof(HardwareId));
        }

        [NotifyPropertyChanged(false)]
        public bool IsNew
        {
            get;
            private set;
        }

        public bool IsTitleEditable
        {
            get;
            private set;
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int ParentId
        {
            get => _parentId;
            set
            {
                // Only a changed value triggers Update.
                if (SetField(ref _parentId,
                             value))
                    Update();
            }
        }

        public ICommand SelectDeviceModelCommand
        {
            get;
            private set;
        }

        public ICommand SelectServerCommand
        {
            get;
            private set;
        }

        public void Load(ICSObject resource,
                         ObjectResult response)
        {
            // The cast throws if resource is not a CentralServer.Device.
            _resource = (CentralServer.Device) resource;

            // Both start from the stored hardware id; for new devices the external code is then
            // replaced by a generated one.
            _hardwareId = _resource.HardwareId;
            ExternalSourceCode = _resource.HardwareId;

            _deviceModel = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>().GetValueOrDefault(_resource.ModelId);
            // A negative Id marks a device that has not been saved yet.
            IsNew = _resource.Id < 0;
            _parentId = _resource.ParentId;
            _title = _resource.Title;

            // Devices flagged System keep their title read-only.
            IsTitleEditable = !_resource.ConfigFlags.HasFlag(DeviceModelCapabilities.System);

            if (IsNew)
                UpdateExternalSourceCode();

            // Makes the loaded values the baseline for change tracking, including the generated
            // code for new devices.
            ResetChanges();

            UpdateState();
        }

        public void Save(ICSObject resource,
                         UpdateRequest request)
        {
            var device = (CentralServer.Device) resource;
            device.Title = _title;
            device.ParentId = _parentId;
            // Dereferences the model without a null check; the second validation rule requires one
            // to be chosen.
            device.ModelId = _deviceModel.Id;
            if (DeviceModel.IsExternalSource())
                device.HardwareId = ExternalSourceCode;
            else
                device.HardwareId = _hardwareId;
            // Config flags are taken from the model's capabilities, so System and NoDriver on the
            // device follow the selected model.
            device.ConfigFlags = _deviceModel.Capabilities;
        }

        [TrackChanges]
        public string Title
        {
            get => _title;
            [UsedImplicitly]
            set => SetProperty2(ref _title,
                                value,
                                nameof(Title));
        }

        public bool CanExecuteGenerateExternalSourceCodeCommand()
        {
            // False while no model is selected.
            return DeviceModel?.IsExternalSource() == true;
        }

        public void ExecuteGenerateExternalSourceCodeCommand()
        {
            UpdateExternalSourceCode();
            UpdateState();
        }

        private bool CanExecuteSelectDeviceModelCommand()
        {
            // New devices and devices without a model may always pick one; an existing device
            // whose model has NoDriver or System cannot change it.
            return IsNew || DeviceModel is null || (DeviceModel!.Capabilities & (DeviceModelCapabilities.NoDriver | DeviceModelCapabilities.System)) == 0;
        }

        private bool CanExecuteSelectServerCommand()
        {
            var device = _resource;

            if (device == null)
                return false;

            // Devices flagged NoDriver cannot be moved to another server.
            return !device.ConfigFlags.HasAnyFlag(DeviceModelCapabilities.NoDriver);
        }


        private void ExecuteSelectDeviceModelCommand()
        {
            var model = DeviceModel;

            // Models flagged System, BuiltIn or NoDriver are never offered. An existing device
            // with a model may only switch to one with the same ChannelCount, so a 4-channel
            // device sees only 4-channel models.
            if (Utils.SelectDeviceModel(x => (x.Capabilities & (DeviceModelCapabilities.System | DeviceModelCapabilities.BuiltIn | DeviceModelCapabilities.NoDriver)) == 0 && (IsNew || DeviceModel is null || x.ChannelCount == DeviceModel.ChannelCount),
                                        ref model,
                                        true))
            {
                DeviceModel = model;

                // Only new devices get their port reset; existing network settings are kept.
                if (IsNew)
                {
                    var networkPage = ((DeviceViewModel)ParentViewModel).NetworkPageDetailViewModel;
                    if (networkPage != null)
                        networkPage.Port = DeviceModel?.GetDefaultPort() ?? 80;
                }

                ValidateDeviceModel();
            }
        }

        private void ExecuteSelectServerCommand()
        {
            // The current parent id is passed to the selection dialog; on success the chosen
            // object's Id goes through the ParentId setter, which calls Update.
            IResource template = new Server { Id = _parentId };

            if (Utils.SelectServerForDevice(ref template,
                                            true,
                                            true))
                ParentId = ((ICSObject) template).Id;
        }

        private void UpdateExternalSourceCode()
        {
            // Produces "CODE:" followed by 8 characters drawn from A–Z and 0–9, for example
            // "CODE:7QX2M9AB".
            ExternalSourceCode = $"CODE:{Misc.RandomString(8, "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789".ToCharArray())}";
        }

        private void ValidateDeviceModel()
        {
            // License checks run only for devices that have not been saved yet.
            if (!IsNew)
                return;

            try
            {
                using var cts = new System.Threading.CancellationTokenSource();
                var _ = cts.Token;

                // Clears any earlier message before the license check.
                _modelLicenseMessageFormat = null;

                if (_deviceModel is not null)
                {
                    var deviceLicense = Globals.CurrentSession.GetDeviceLicenseForModel(DeviceModel.Id);

                    // When the license cannot take the model's LicenseChannelCount, only a warning
                    // is shown; the selected model stays.
                    if (!Globals.CurrentSession.CanAddLicense(deviceLicense,
                                                              DeviceModel.LicenseChannelCount))
                    {
                        DialogUtils.ShowWarning(ServerHelpers.GetNotEnoughLicensesMessage(Globals.CurrentSession.License, deviceLicense));
                    }
                }
            }
            finally
            {
                // Runs in finally so the page state is refreshed even if the license lookup
                // throws.
                Update();
            }
        }
    }
}
