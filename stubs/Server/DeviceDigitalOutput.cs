// Stand-in for the video management server's DeviceDigitalOutput data, with the members the console uses.

using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class DeviceDigitalOutput
    {
        [Flags]
        public enum Capability
        {
            None = 0,
            AutoSwitched = 1 << 0,
            ManuallySwitched = 1 << 1,
            StrictPresetPulse = 1 << 2,
            ContinuousPulse = 1 << 3,
            PulseTimeFloat = 1 << 4,
            PulseTime = 1 << 5,
            Idle = 1 << 6,
            PulseDelayInt = 1 << 7,
            PulseDelayFloat = 1 << 8,
            PulseDelayList = 1 << 9,
        }

        public enum Modes
        {
            Idle,
            Pulse,
            Level,
            Latching,
        }

        public Capability Capabilities { get; set; }

        public int Id { get; set; }

        public bool IdleState { get; set; }

        public string InternalId { get; set; }

        public bool IsEnabled { get; set; }

        public Modes Mode { get; set; }

        public int PulseTime { get; set; }

        public float PulseTimeFloat { get; set; }

        public List<float> PulseTimeList { get; set; } = new List<float>();

        public string Title { get; set; }

        /// <summary>
        /// A copy of the output's settings (its own pulse time list).
        /// </summary>
        public DeviceDigitalOutput Clone()
        {
            var copy = (DeviceDigitalOutput)MemberwiseClone();
            copy.PulseTimeList = new List<float>(PulseTimeList ?? new List<float>());
            return copy;
        }
    }
}
