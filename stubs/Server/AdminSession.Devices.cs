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
        private const int DefaultVmsPort = 60554;

        /// <summary>
        /// The device models the server can run: the catalogue the console's data layer keeps as its model cache.
        /// </summary>
        public List<DeviceModel> GetDeviceModels()
        {
            ThrowIfClosed();
            return _server.GetDeviceModels();
        }

        /// <summary>
        /// The server with the address (Host, "address:port") at which it is reached: its stored connection's address
        /// (else localhost, where the in-process server is) and VMS port (else 60554). ObjectNotFound for an unknown
        /// server.
        /// </summary>
        public Server GetServerWithConnection(int serverId)
        {
            ThrowIfClosed();
            var server = _server.GetObject<Server>(serverId) ?? throw new CSException(ServerErrorCode.ObjectNotFound);
            var connection = _server.GetObjects<Connection>().FirstOrDefault(x => x.ResourceId == serverId);
            var address = string.IsNullOrWhiteSpace(connection?.Address) ? "localhost" : connection.Address.Trim();
            server.Host = address + ":" + (connection != null && connection.VmsPort > 0 ? connection.VmsPort : DefaultVmsPort);
            return server;
        }

        /// <summary>
        /// Gives the stored server the failover server the copy names (its FailoverServerId), as a saved change
        /// (ObjectsChanged is raised). ObjectNotFound for an unknown server; a refused change is thrown with its code.
        /// </summary>
        public void AssignFailoverServer(Server server)
        {
            ThrowIfClosed();
            var stored = (server == null ? null : _server.GetObject<Server>(server.Id)) ?? throw new CSException(ServerErrorCode.ObjectNotFound);
            stored.FailoverServerId = server.FailoverServerId;
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(stored.ToUpdateRequestObject());
            var result = _server.UpdateObjects(DatabaseType.Main, new List<UpdateRequest> { request }, UserId)[0];
            if (result.ErrorCode != 0)
            {
                throw new CSException(result.ErrorCode);
            }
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
        /// The analytics rules a channel's camera defines. The stand-in reaches no camera: a channel of a camera or
        /// encoder model defines the motion rule such a device plainly has (id "motion"); other channels none.
        /// </summary>
        public List<VcaRuleDef> GetVcaRules(DeviceChannel channel)
        {
            ThrowIfClosed();
            var model = _server.GetDeviceModels().FirstOrDefault(x => x.Id == channel?.DeviceModelId);
            if (model == null || (model.Capabilities & (DeviceModelCapabilities.Camera | DeviceModelCapabilities.Encoder)) == 0)
            {
                return new List<VcaRuleDef>();
            }

            return new List<VcaRuleDef> { new VcaRuleDef { Id = "motion", Title = "Motion" } };
        }

        /// <summary>
        /// The lens profiles the server holds for a dewarping type; the stand-in holds none.
        /// </summary>
        public List<LensInfo> GetLensList(DewarpTypes dewarpType)
        {
            ThrowIfClosed();
            return new List<LensInfo>();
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
        /// A search for devices, run by the server.
        /// </summary>
        public NetworkDevicesSearch CreateNetworkDevicesSearch()
        {
            ThrowIfClosed();
            return new NetworkDevicesSearch();
        }

        /// <summary>
        /// A search for servers; it finds the in-process server at the loopback address, on its stored VMS port
        /// (60554 when none is stored).
        /// </summary>
        public NetworkServerSearch CreateNetworkServerSearch()
        {
            ThrowIfClosed();
            var server = _server.GetObjects<Server>().FirstOrDefault();
            if (server == null)
            {
                return new NetworkServerSearch();
            }

            var connection = _server.GetObjects<Connection>().FirstOrDefault(x => x.ResourceId == server.Id);
            return new NetworkServerSearch(new FoundNetworkServer
            {
                Host = "127.0.0.1",
                Port = connection != null && connection.VmsPort > 0 ? connection.VmsPort : DefaultVmsPort,
                ServerId = server.Key
            });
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
