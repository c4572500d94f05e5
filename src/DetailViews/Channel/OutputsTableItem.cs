/*
 * Wraps one device digital output as a grid row, exposing the output's values for display and
 * passing enabled-state changes straight through to the wrapped object. The State value is held on
 * the row, not on the output.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class OutputsTableItem : PropertyChangedNotifier
    {
        public OutputsTableItem(DeviceDigitalOutput output)
        {
            Output = output;
        }

        public bool IsEnabled
        {
            get { return Output.IsEnabled; }
            set
            {
                // Setting the same value again raises no change notification.
                if (Equals(Output.IsEnabled, value))
                    return;

                Output.IsEnabled = value;

                OnPropertyChanged();
            }
        }

        public DeviceDigitalOutput.Modes Mode
        {
            get { return Output.Mode; }
        }

        public DeviceDigitalOutput Output { get; private set; }

        /// <summary>
        /// Null outside Pulse mode or when neither pulse capability is set. With both capabilities
        /// set, the float value wins; for example, PulseTimeFloat 0.5 is shown rather than
        /// PulseTime.
        /// </summary>
        public float? PulseTime
        {
            get
            {
                if (Output.Mode != DeviceDigitalOutput.Modes.Pulse)
                    return null;

                if (Output.Capabilities.HasFlag(DeviceDigitalOutput.Capability.PulseTimeFloat))
                    return Output.PulseTimeFloat;

                if (Output.Capabilities.HasFlag(DeviceDigitalOutput.Capability.PulseTime))
                    return Output.PulseTime;

                return null;
            }
        }

        /// <summary>
        /// Display-only state supplied by OutputsConfigurationViewModel when it builds rows.
        /// </summary>
        public DeviceDigitalState.States State { get; set; }
    }
}
