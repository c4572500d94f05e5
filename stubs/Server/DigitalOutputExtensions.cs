// Stand-in for the video management server's helpers that turn a device's digital outputs into what an action can
// name.

using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    public static class DigitalOutputExtensions
    {
        /// <summary>
        /// Each enabled output (id as text, its title or "Output N") with the states it can be switched to: active and
        /// inactive, and a pulse when the output can pulse.
        /// </summary>
        public static List<DigitalOutputDef> AsDigitalOutputList(this IEnumerable<DeviceDigitalOutput> outputs)
        {
            var list = new List<DigitalOutputDef>();
            foreach (var output in (outputs ?? Enumerable.Empty<DeviceDigitalOutput>()).Where(x => x != null && x.IsEnabled))
            {
                var modes = new List<DigitalOutputMode>
                {
                    new DigitalOutputMode { Id = DigitalOutputMode.ActiveId, Title = "Active" },
                    new DigitalOutputMode { Id = DigitalOutputMode.InactiveId, Title = "Inactive" }
                };
                if ((output.Capabilities & (DeviceDigitalOutput.Capability.StrictPresetPulse | DeviceDigitalOutput.Capability.ContinuousPulse)) != 0)
                {
                    modes.Add(new DigitalOutputMode { Id = DigitalOutputMode.PulseId, Title = "Pulse" });
                }

                list.Add(new DigitalOutputDef
                {
                    Id = output.Id.ToString(),
                    Title = string.IsNullOrEmpty(output.Title) ? "Output " + output.Id : output.Title,
                    Modes = modes
                });
            }

            return list;
        }
    }
}
