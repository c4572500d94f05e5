/*
 * Holds the TCP data source settings as change-tracked properties. The constructor sets up the
 * validation rules, and GetConfig and SetConfig copy the settings to and from a
 * DataSourceNetworkConfig.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    [View(typeof (TcpConfigView))]
    public class TcpConfigViewModel : ChangeableViewModel {
        public TcpConfigViewModel() {
            // Both address rules pass whenever ListenMode is true, so server mode needs no
            // address. In client mode the address must be non-blank and must also pass
            // IsValidHostName.
            AddValidationRule(() => Address, () => this,
                x => x.ListenMode || !string.IsNullOrWhiteSpace(x.Address),
                _ => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            AddValidationRule(() => Address, () => this,
                x => x.ListenMode || x.Address != null && ValidationHelpers.IsValidHostName(x.Address),
                _ => string.Format(Resources.GenericValidation_Field_NotValidHostOrIpAddress_ErrorFormat));
            // Port 0 is rejected here even if IsValidPort would accept it.
            AddValidationRule(() => Port, () => this,
                x => ValidationHelpers.IsValidPort(x.Port) && x.Port != 0,
                _ => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
        }

        private string _address;
        [TrackChanges]
        public string Address {
            get { return _address; }
            set { SetProperty2(ref _address, value, "Address"); }
        }

        private bool _listenMode;
        [TrackChanges]
        public bool ListenMode {
            get { return _listenMode; }
            set { SetProperty2(ref _listenMode, value, "ListenMode"); }
        }

        private int _port;
        [TrackChanges]
        public int Port {
            get { return _port; }
            set { SetProperty2(ref _port, value, "Port"); }
        }

        public DataSourceNetworkConfig GetConfig() {
            // Builds a new config on each call from the current values, whether or not they pass
            // validation.
            var config = new DataSourceNetworkConfig();
            config.Port = Port;
            config.Address = Address;
            config.ListenMode = ListenMode;

            return config;
        }

        public void SetConfig(DataSourceNetworkConfig config) {
            Address = config.Address;
            ListenMode = config.ListenMode;
            Port = config.Port;

            // Runs after the assignments so the values just loaded become the starting point and
            // are not reported as changes. The state is then refreshed.
            ResetChanges();
            UpdateState();
        }
    }
}
