/*
 * Holds the editable state of a dialog for a device's ONVIF network settings. Load copies a
 * GetNetworkSettingsResponse into interface tokens, an address string and a gateway string, and
 * the Get…Request methods turn the edited values back into command requests. Addresses are kept as
 * semicolon-separated "address/mask" text, and validation, loading and GetAddressMasks all rely on
 * that format. Load must run before GetSetNetworkInterfaceSettingsRequest, which reads the stored
 * response. OK closes the dialog only when validation passes.
 */
namespace Garvanex.Shell.Views.DetailViews.Device.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Linq;

    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Extensions;
    using Csc.Infrastructure.Serialization;
    using Csc.Infrastructure.Validation;

    using VMSManagedDevices.Serialization.Data;
    using static VMSManagedDevices.Serialization.Data.DeviceCommandRequest;
    using static VMSManagedDevices.Serialization.Data.DeviceCommandResponse;

    using Properties;

    public class OnvifNetworkSettingsDialogViewModel : DialogViewModel
    {
        /// <summary>
        /// Response from Load, used to reload values when another interface is picked and as the
        /// baseline for change detection.
        /// </summary>
        private GetNetworkSettingsResponse _response;
        private string _networkInterface;
        private string _ipAddress;
        private string _defaultGateway;
        private bool _useDhcp;

        public OnvifNetworkSettingsDialogViewModel()
        {
            NetworkInterfaces = new BindingList<string>();
            Caption = Resources.OnvifNetworkSettingsDialogViewModel_Device_network_configuration;
            IconBitmap = Images.icon_16_devices;
            OkCommand = new HardCommand(ExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);
            // Each field gets an emptiness rule and a format rule, and UseDhcp being true skips
            // both, since DHCP then supplies the addresses.
            AddValidationRule(() => IPAddress, () => this, x => x.UseDhcp || !string.IsNullOrWhiteSpace(x.IPAddress), x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));
            AddValidationRule(() => IPAddress, () => this, x => x.UseDhcp || x.IPAddress.ValidateList(part => part.Trim().IsValidIpWithMask(), new[] { ";" }), x => string.Format(Resources.GenericValidation_Invalid_ErrorFormat));
            AddValidationRule(() => DefaultGateway, () => this, x => x.UseDhcp || !string.IsNullOrWhiteSpace(x.DefaultGateway), x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));
            AddValidationRule(() => DefaultGateway, () => this, x => x.UseDhcp || x.DefaultGateway.ValidateList(part => part.Trim().IsValidIpAddress(), new[] { ";" }), x => string.Format(Resources.GenericValidation_Invalid_ErrorFormat));
        }

        public void Load(GetNetworkSettingsResponse response)
        {
            _response = response;

            NetworkInterfaces.Clear();

            if (response.NetworkInterfaceSettings != null)
            {
                foreach (var networkInterface in response.NetworkInterfaceSettings)
                {
                    NetworkInterfaces.Add(networkInterface.Token);
                }
            }

            DefaultGateway = string.Join(";", response.DefaultGatewayAddress);
            // Selects the first interface and fills UseDhcp and IPAddress from it; with no
            // interfaces the token is null, which clears the address.
            LoadNetworkInterface(response.NetworkInterfaceSettings?.FirstOrDefault()?.Token);
        }

        public SetNetworkDefaultGatewayCommandRequest GetSetNetworkDefaultGatewayCommandRequest()
        {
            // Under DHCP no gateway is sent, and null tells the caller there is no request.
            if (UseDhcp)
            {
                return null;
            }

            // Empty entries are dropped, so "a;;b" gives two addresses; an empty string yields an
            // empty array, and only a null DefaultGateway returns null.
            var defaultGatewayAddress = DefaultGateway?.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

            if (defaultGatewayAddress == null)
            {
                return null;
            }

            return new SetNetworkDefaultGatewayCommandRequest
            {
                DefaultGatewayAddress = defaultGatewayAddress
            };
        }

        public string GetManualIpAddress()
        {
            if (UseDhcp)
            {
                return null;
            }

            return GetAddressMasks().FirstOrDefault()?.Address;
        }

        public SetNetworkInterfaceSettingsRequest GetSetNetworkInterfaceSettingsRequest()
        {
            var networkInterfaceSettings = new NetworkInterfaceSettings
            {
                Token = NetworkInterface,
                Dhcp = UseDhcp,
                ManualAddress = UseDhcp ? null : GetAddressMasks()
            };

            // The loaded settings for the same token and the new ones are compared as JSON text;
            // equal text means nothing changed, so null is returned and no request is built.
            var previous = JsonHelper.Serialize(_response.NetworkInterfaceSettings?.FirstOrDefault(x => x.Token == NetworkInterface));
            var current = JsonHelper.Serialize(networkInterfaceSettings);

            return string.Equals(previous, current) ? null : new SetNetworkInterfaceSettingsRequest
            {
                NetworkInterfaceSettings = networkInterfaceSettings
            };
        }

        private AddressMask[] GetAddressMasks()
        {
            // Each entry is split on '/', with parts[1] parsed as the integer mask, so this
            // expects the format enforced by the IPAddress validation rules.
            return IPAddress.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries).
                Select(address => address.Split('/')).
                Select(parts => new AddressMask
                {
                    Address = parts[0],
                    Mask = int.Parse(parts[1])
                }).
                ToArray();
        }

        private void LoadNetworkInterface(string token)
        {
            // Writes the field directly instead of through the NetworkInterface setter, which
            // would call this method again.
            SetProperty2(ref _networkInterface, token, nameof(NetworkInterface));
            var settings = _response.NetworkInterfaceSettings?.FirstOrDefault(x => x.Token == token);

            if (settings == null)
            {
                UseDhcp = false;
                IPAddress = null;
            }
            else if (settings.Dhcp.GetValueOrDefault())
            {
                // A null Dhcp counts as false; with DHCP the current DHCP address is shown as a
                // single "address/mask" entry.
                UseDhcp = true;
                IPAddress = $"{settings.DhcpAddress.Address}/{settings.DhcpAddress.Mask}";
            }
            else
            {
                UseDhcp = false;
                IPAddress = string.Join(";", settings.ManualAddress?.Select(x => $"{x.Address}/{x.Mask}") ?? Array.Empty<string>());
            }
        }

        public BindingList<string> NetworkInterfaces { get; }

        public string NetworkInterface
        {
            get => _networkInterface;
            set
            {
                // Once a response is loaded, picking a different interface reloads its DHCP flag
                // and addresses; before Load, or for the same value, only the field is stored.
                if (_response != null && value != _networkInterface)
                {
                    LoadNetworkInterface(value);
                }
                else
                {
                    SetProperty2(ref _networkInterface, value, nameof(NetworkInterface));
                }
            }
        }

        public string IPAddress
        {
            get => _ipAddress;
            set => SetProperty2(ref _ipAddress, value, nameof(IPAddress));
        }

        public string DefaultGateway
        {
            get => _defaultGateway;
            set => SetProperty2(ref _defaultGateway, value, nameof(DefaultGateway));
        }

        public bool UseDhcp
        {
            get => _useDhcp;
            set => SetProperty2(ref _useDhcp, value, nameof(UseDhcp));
        }

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        private void ExecuteOkCommand()
        {
            // On failure the dialog stays open and the errors are raised.
            if (!Validate())
            {
                RaiseValidationError();
            }
            else
            {
                Close(true);
            }
        }
    }
}
