// Stand-in for the video management server's AdminSession calls about servers and the cameras behind channels:
// connection addresses, PTZ presets, analytics rules, lenses and digital inputs. The stand-in reaches no camera, so
// what only a camera could tell is empty; what the server keeps itself comes from its own state.

using System;
using System.Collections.Generic;
using System.Linq;
using VMSManagedDevices.Serialization.Data;

namespace CentralServer
{
    public partial class AdminSession
    {
        /// <summary>
        /// The server with the address (Host, "address:port") at which it is reached: its stored connection's address
        /// and port, else the loopback address of the in-process server. ObjectNotFound for an unknown server.
        /// </summary>
        public Server GetServerWithConnection(int serverId)
        {
            ThrowIfClosed();
            var server = _server.GetObject<Server>(serverId) ?? throw new CSException(ServerErrorCode.ObjectNotFound);
            var connection = _server.GetObjects<Connection>().FirstOrDefault(x => x.ResourceId == serverId);
            var address = string.IsNullOrWhiteSpace(connection?.Address) ? "localhost" : connection.Address.Trim();
            server.Host = connection != null && connection.VmsPort > 0 ? address + ":" + connection.VmsPort : address;
            return server;
        }

        /// <summary>
        /// The PTZ presets of a channel's camera; the stand-in reaches no camera, so there are none.
        /// </summary>
        public List<PTZPresetDef> GetPTZPresets(DeviceChannel channel)
        {
            ThrowIfClosed();
            return new List<PTZPresetDef>();
        }

        /// <summary>
        /// The analytics rules a channel's camera defines; the stand-in reaches no camera, so there are none.
        /// </summary>
        public List<VcaRuleDef> GetVcaRules(DeviceChannel channel)
        {
            ThrowIfClosed();
            return new List<VcaRuleDef>();
        }

        /// <summary>
        /// The lens profiles the server holds for a dewarping type; the stand-in holds none.
        /// </summary>
        public List<TitleIdPair> GetLensList(DewarpTypes dewarpType)
        {
            ThrowIfClosed();
            return new List<TitleIdPair>();
        }

        /// <summary>
        /// The digital inputs of a channel as an event can name them: each enabled input (id as text, its title or
        /// "Input N") with the two states it can switch to.
        /// </summary>
        public static List<DigitalInputDef> GetDigitalInputs(List<ChannelDigitalInput> inputs)
        {
            var list = new List<DigitalInputDef>();
            if (inputs == null)
            {
                return list;
            }

            foreach (var input in inputs.Where(x => x != null && x.IsEnabled))
            {
                list.Add(new DigitalInputDef
                {
                    Id = input.Id.ToString(),
                    Title = string.IsNullOrEmpty(input.Title) ? "Input " + input.Id : input.Title,
                    Modes = new List<DigitalInputMode>
                    {
                        new DigitalInputMode { Id = DigitalInputMode.ActiveId, Title = "Active" },
                        new DigitalInputMode { Id = DigitalInputMode.InactiveId, Title = "Inactive" }
                    }
                });
            }

            return list;
        }

        /// <summary>
        /// A ping of a host, run on the server's side (here: the console's computer).
        /// </summary>
        public HostPing CreateHostPing()
        {
            ThrowIfClosed();
            return new HostPing();
        }
    }
}
