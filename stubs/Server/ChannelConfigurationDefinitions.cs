// Stand-in for the video management server's ChannelConfigurationDefinitions data, with the members the console uses.

using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class ChannelConfigurationDefinitions
    {
        [Flags]
        public enum DefinitionFlags
        {
            None = 0,
            BasicMetadata = 1 << 0,
            RetentionPolicies = 1 << 1,
            RecordingConfiguration = 1 << 2,
            NtpServers = 1 << 3,
            TimezoneHandling = 1 << 4,
            RecordingModes = 1 << 5,
            RecordingDaysToKeep = 1 << 6,
            VcaCounters = 1 << 7,
            Actions = 1 << 8,
            VcaRule = 1 << 9,
            Onvif = 1 << 10,
        }

        /// <summary>
        /// The actions the channel's device offers; the stand-in reaches no device, so none.
        /// </summary>
        public List<ChannelAction> Actions { get; set; } = new List<ChannelAction>();

        public List<ChannelAudioInput> AudioInputs { get; set; } = new List<ChannelAudioInput>();

        /// <summary>
        /// The channel's configuration as JSON, read element by element.
        /// </summary>
        public string Configuration { get; set; }

        public List<ChannelDigitalInput> DigitalInputs { get; set; } = new List<ChannelDigitalInput>();

        public List<DeviceDigitalOutput> DigitalOutputs { get; set; } = new List<DeviceDigitalOutput>();

        /// <summary>
        /// The states the device reports for its digital inputs; the stand-in reaches no device, so none.
        /// </summary>
        public List<DeviceDigitalState> DigitalInputStates { get; set; } = new List<DeviceDigitalState>();

        /// <summary>
        /// The states the device reports for its digital outputs; none in the stand-in.
        /// </summary>
        public List<DeviceDigitalState> DigitalOutputStates { get; set; } = new List<DeviceDigitalState>();

        public List<ChannelVariable> Variables { get; set; } = new List<ChannelVariable>();

        public List<ChannelVcaCounter> VcaCounters { get; set; } = new List<ChannelVcaCounter>();

        /// <summary>
        /// The events (analytics rules) the channel's device defines.
        /// </summary>
        public List<ChannelEventDef> Events { get; set; } = new List<ChannelEventDef>();
    }
}
