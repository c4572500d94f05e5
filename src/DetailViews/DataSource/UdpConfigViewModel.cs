/*
 * Holds a change-tracked UDP port, rejects 0 and any value IsValidPort refuses, and copies the
 * port to and from a DataSourceNetworkConfig.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    [View(typeof (UdpConfigView))]
    public class UdpConfigViewModel : ChangeableViewModel {
        public UdpConfigViewModel() {
            AddValidationRule(() => Port, () => this,
                x => ValidationHelpers.IsValidPort(x.Port) && x.Port != 0,
                _ => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
        }

        private int _port;
        [TrackChanges]
        public int Port {
            get { return _port; }
            set { SetProperty2(ref _port, value, "Port"); }
        }

        public DataSourceNetworkConfig GetConfig() {
            // Only Port is set, so the config's other fields keep whatever its constructor gives
            // them.
            var config = new DataSourceNetworkConfig();
            config.Port = Port;

            return config;
        }

        public void SetConfig(DataSourceNetworkConfig config) {
            Port = config.Port;

            // Clears tracked changes after loading, so the loaded port is the starting point.
            ResetChanges();
            UpdateState();
        }
    }
}
