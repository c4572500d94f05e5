/*
 * Builds the list of devices that can be copied, leaving out control stations and logger stations.
 * It holds the user's chosen device, the new name and the amount. Choosing a device fills in its
 * title as the name. Any change to the choice, name or amount re-notifies the add command.
 * Executing the command renames a clone of the chosen device and passes it, with the amount, to
 * the parent view model.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Devices;


namespace Garvanex.Shell.Views.Wizards.CopyDevices.Pages.AddDevices {
    public class AddDevicesViewModel : MultipleDevicesPageViewModel {
        private readonly UiBindingList<DevicesTableItem> _devices = new UiBindingList<DevicesTableItem>();
        private readonly CopyMultipleDeviceViewModel _parentViewModel;

        private string _deviceName;
        private Device _selected;
        /// <summary>
        /// Starts at 1, which keeps the add command's positive-amount check satisfied before the
        /// user edits anything.
        /// </summary>
        private int _amount = 1;

        public AddDevicesViewModel(CopyMultipleDeviceViewModel parentViewModel)
        {
            _parentViewModel = parentViewModel;
            
            foreach (var device in Globals.CurrentSession.DataReader.GetCache<Device>(DatabaseType.Config).Values) {
                if (!device.ConfigFlags.HasFlag(DeviceModelCapabilities.IsControlStation) &&
                    !device.ConfigFlags.HasFlag(DeviceModelCapabilities.IsLoggerStation))
                    _devices.Add(new DevicesTableItem(device));
            }
            
            AddCommand = new HardCommand(ExecuteAddCommand, CanExecuteAddCommand);

            // Preselects the device being copied by matching resource ids. With no context or no
            // match, Selected stays null.
            var copyFrom = parentViewModel.Context?.CopyFrom;
            if (copyFrom != null)
                Selected = _devices.FirstOrDefault(x => x.Resource?.Id == copyFrom.Id)?.Device;
        }
        
        public ICommand AddCommand { get; private set; }

        public string DeviceName {
            get { return _deviceName; }
            [UsedImplicitly]
            set {
                if (SetProperty(ref _deviceName, value, "DeviceName"))
                    NotifyCommands();
            }
        }
        public BindingList<DevicesTableItem> Devices
        {
            get { return _devices; }
        }
        public override MultipleDeviceGridViewType MultipleDeviceGridViewType {
            get { return MultipleDeviceGridViewType.Device; }
        }
        public Device Selected {
            get { return _selected; }
            set {
                if (SetProperty(ref _selected, value, "Selected")) {
                    // Choosing a device overwrites any name already typed. Clearing the choice
                    // leaves the name unchanged.
                    if (value != null)
                        DeviceName = value.Title;
                    NotifyCommands();
                }
            }
        }
        private bool CanExecuteAddCommand() {
            // For example, a selected device with a name of only spaces, or an amount of 0,
            // disables the command.
            return Selected != null && !String.IsNullOrWhiteSpace(DeviceName) && _amount > 0;
        }

        private void ExecuteAddCommand()
        {
            // The new title is set on the result of CloneEx, not on Selected itself.
            var device = Selected.CloneEx();
            device.Title = DeviceName;
            
            _parentViewModel.AddDevices(device, _amount);
        }

        public int Amount {
            get { return _amount; }
            set {
                if (SetProperty(ref _amount, value, "Amount")) {
                    NotifyCommands();                    
                }
            }
        }
    }
}
