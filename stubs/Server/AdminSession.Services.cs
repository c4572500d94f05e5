// Stand-in for the video management server's AdminSession services beyond reading and saving: capabilities and the
// calls that would reach devices or other systems. The stand-in contacts nothing: such calls answer from its own
// state (no device, port or external system is reachable from it).

using System;
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    public partial class AdminSession
    {
        public enum ServerCapability
        {
            Analytics,
            OpenVca,
        }

        /// <summary>
        /// The optional server parts and their versions; the stand-in has none of them.
        /// </summary>
        public Dictionary<ServerCapability, int> GetServerCapabilityVersions()
        {
            ThrowIfClosed();
            return new Dictionary<ServerCapability, int>();
        }

        /// <summary>
        /// Sends a JSON command to a channel's device; 0 and the device's JSON answer on success. The stand-in
        /// reaches no device: ObjectNotFound for an unknown channel, else ServerNotAvailable.
        /// </summary>
        public int ExecuteDeviceChannelCommand(int channelId, string commandJson, out string responseJson)
        {
            ThrowIfClosed();
            responseJson = null;
            return _server.GetObject<DeviceChannel>(channelId) == null
                ? unchecked((int)ServerErrorCode.ObjectNotFound)
                : unchecked((int)ServerErrorCode.ServerNotAvailable);
        }

        /// <summary>
        /// Sends a JSON command to a device; as <see cref="ExecuteDeviceChannelCommand"/>.
        /// </summary>
        public int ExecuteDeviceCommand(int deviceId, string commandJson, out string responseJson)
        {
            ThrowIfClosed();
            responseJson = null;
            return _server.GetObject<Device>(deviceId) == null
                ? unchecked((int)ServerErrorCode.ObjectNotFound)
                : unchecked((int)ServerErrorCode.ServerNotAvailable);
        }

        /// <summary>
        /// Tests the connection to an OPC server: 0 when it answers. The stand-in reaches none.
        /// </summary>
        public int TestOpcClient(int opcClientId)
        {
            ThrowIfClosed();
            return _server.GetObject<OpcClientConfig>(opcClientId) == null
                ? unchecked((int)ServerErrorCode.ObjectNotFound)
                : unchecked((int)ServerErrorCode.ServerNotAvailable);
        }

        /// <summary>
        /// The serial ports of the server's computer: the stand-in runs on this one.
        /// </summary>
        public List<string> GetComPortList()
        {
            ThrowIfClosed();
            return new List<string>(System.IO.Ports.SerialPort.GetPortNames());
        }

        /// <summary>
        /// The events an access control system offers for an item; the stand-in is connected to none.
        /// </summary>
        public List<AccessControlEventRaw> GetAccessControlEvents(int accessControlId, ResourceType type)
        {
            ThrowIfClosed();
            return new List<AccessControlEventRaw>();
        }

        /// <summary>
        /// The state of the servers (all, or those in the filter) and, with them, of their channels, as the
        /// stand-in knows it: a server is up since its session began; a channel's video is lost, since no device is
        /// reached. Each directory of the server's storages is a recording disk, with the sizes of its disk where its
        /// path exists on this machine, else an error; a channel that a recording configuration records has its
        /// streams (main, and sub with a substream configuration), each in the first directory of its storage.
        /// </summary>
        public List<ServerStatus> GetServerStatuses(List<IResource> serverFilter = null, ServerStatusRequestFlags serverStatusRequestFlags = ServerStatusRequestFlags.None)
        {
            ThrowIfClosed();
            var ids = serverFilter?.Where(x => x != null).Select(x => x.Id).ToList();
            var channels = _server.GetObjects<DeviceChannel>();
            var directories = _server.GetObjects<StorageDirectory>();
            var configs = _server.GetObjects<RecordingConfig>();
            var list = new List<ServerStatus>();
            foreach (var server in _server.GetObjects<Server>())
            {
                if (ids != null && ids.Count > 0 && !ids.Contains(server.Id))
                {
                    continue;
                }

                var status = new ServerStatus
                {
                    ResourceId = server.Id,
                    ConnectionTime = StartTime.ToOADate(),
                    StatusTime = DateTime.Now.ToOADate()
                };
                foreach (var directory in directories.Where(x => x.ServerId == server.Id))
                {
                    var info = GetDirectoryInfo(directory, null);
                    status.RecordingDiskStatuses.Add(new RecordingDiskStatus
                    {
                        StorageId = directory.StorageId,
                        Path = directory.Path,
                        TotalSpaceMB = info.TotalSpaceMB,
                        FreeSpaceMB = info.FreeSpaceMB,
                        UsedSpaceMB = info.TotalSpaceMB - info.FreeSpaceMB,
                        QuotaMB = directory.QuotaSpace,
                        IsEncryptionEnabled = directory.IsEncryptionEnabled,
                        ErrorCode = info.Result == DirectoryInfoResult.Status.OK ? 0 : unchecked((int)(info.Result == DirectoryInfoResult.Status.NotFound ? ServerErrorCode.ObjectNotFound : ServerErrorCode.AccessDenied)),
                        LastAvailabilityTime = info.Result == DirectoryInfoResult.Status.OK ? status.StatusTime : 0
                    });
                }

                foreach (var channel in channels.Where(x => x.ServerId == server.Id))
                {
                    var channelStatus = new ChannelStatus
                    {
                        ResourceId = channel.Id,
                        IsVideoLost = true
                    };
                    // a stream is named by what it records: its video and the kinds of data that go to its storage (the
                    // substream's those the channel names for it, the main stream's the others)
                    const RecordingStreamTypes kinds = RecordingStreamTypes.Audio | RecordingStreamTypes.VCA | RecordingStreamTypes.Motion | RecordingStreamTypes.Text;
                    AddRecordingStream(channelStatus, configs.FirstOrDefault(x => x.Id == channel.RecordingGroupId), RecordingStreamTypes.VideoCompressed | (kinds & ~channel.SubStreamStorageStreamTypes), channel.MainStorageId, directories);
                    AddRecordingStream(channelStatus, configs.FirstOrDefault(x => x.Id == channel.SubstreamRecordingGroupId), RecordingStreamTypes.VideoCompressed | (kinds & channel.SubStreamStorageStreamTypes), channel.SubStreamStorageId, directories);
                    status.ChannelStatuses.Add(channelStatus);
                }

                // no device, broker, Modbus slave, mail server or database is reached: each of those the server
                // serves (mail servers and databases on the central server) reports that it is not available
                foreach (var device in _server.GetObjects<Device>().Where(x => x.ParentId == server.Id))
                {
                    status.DeviceStatuses.Add(new DeviceStatus { ResourceId = device.Id, ConfigurationUpdateResult = unchecked((int)ServerErrorCode.ServerNotAvailable), ConfigurationUpdateResultText = "The device is not reached" });
                }

                var central = server.Roles.HasFlag(ServerRoles.CentralServer);
                status.MqttClientStatuses.AddRange(_server.GetObjects<MqttClient>().Where(x => x.ServerId == server.Id).Select(x => NotReached(x.Id, status.StatusTime)));
                status.ModbusClientStatuses.AddRange(_server.GetObjects<ModbusClient>().Where(x => x.ServerId == server.Id).Select(x => NotReached(x.Id, status.StatusTime)));
                status.MailSenderStatuses.AddRange(_server.GetObjects<MailServer>().Where(x => central).Select(x => NotReached(x.Id, status.StatusTime)));
                status.DatabaseStatuses.AddRange(_server.GetObjects<TimeSeriesDatabase>().Where(x => central).Select(x => NotReached(x.Id, status.StatusTime)));
                list.Add(status);
            }

            return list;
        }

        /// <summary>
        /// The state of an item that the server does not reach.
        /// </summary>
        private static GenericStatus NotReached(int id, double time)
        {
            return new GenericStatus { Id = id, Time = DateTime.FromOADate(time), Problems = { new StatusProblem { Error = ServerErrorCode.ServerNotAvailable, ErrorText = "Not reached", IsCritical = true } } };
        }

        /// <summary>
        /// Adds the stream that the configuration records (none without one): it writes to the first directory of
        /// its storage and records nothing while no device is reached.
        /// </summary>
        private static void AddRecordingStream(ChannelStatus status, RecordingConfig config, RecordingStreamTypes type, int storageId, List<StorageDirectory> directories)
        {
            if (config != null)
            {
                status.RecordingStreamStatuses[type] = new RecordingStreamStatus
                {
                    RecordingStorageId = storageId,
                    RecordingDirectory = directories.Where(x => x.StorageId == storageId).OrderBy(x => x.PriorityIndex).FirstOrDefault()?.Path,
                    PrerecordingTimeMs = config.PrerecordingTime * 1000
                };
            }
        }

        /// <summary>
        /// The logged-in sessions of the server.
        /// </summary>
        public List<UserSessionStatus> GetUserSessionStatus()
        {
            ThrowIfClosed();
            return _server.GetUserSessionStatuses();
        }

        /// <summary>
        /// The server runs on this computer (in the console's own process).
        /// </summary>
        public bool IsConnectedToLocalServer()
        {
            ThrowIfClosed();
            return true;
        }

        /// <summary>
        /// The enabled channels, counted by the licence they need.
        /// </summary>
        public Dictionary<ModelLicenses, int> GetActiveChannelCount()
        {
            ThrowIfClosed();
            return new Dictionary<ModelLicenses, int>
            {
                { ModelLicenses.BasicMultichannel, _server.GetObjects<DeviceChannel>().Count(x => x.IsEnabled) }
            };
        }

        /// <summary>
        /// The PTZ tours of a channel's camera; the stand-in reaches no camera, so there are none.
        /// </summary>
        public List<PtzTour> GetPTZTours(DeviceChannel channel)
        {
            ThrowIfClosed();
            return new List<PtzTour>();
        }

        /// <summary>
        /// Sends a test mail through a mail server. The stand-in sends no mail: ObjectNotFound for an unknown
        /// mail server, else ServerNotAvailable with a text saying so.
        /// </summary>
        public TestMailServerResult TestMailServer(TestMailServerRequest request)
        {
            ThrowIfClosed();
            if (request == null || _server.GetObject<MailServer>(request.MailServerId) == null)
            {
                return new TestMailServerResult { Error = unchecked((int)ServerErrorCode.ObjectNotFound), ErrorText = CSException.GetErrorMessage(ServerErrorCode.ObjectNotFound) };
            }

            return new TestMailServerResult { Error = unchecked((int)ServerErrorCode.ServerNotAvailable), ErrorText = "This server sends no mail." };
        }

        /// <summary>
        /// The state of a GSM modem as JSON. The stand-in reaches no modem: it reports the modem's settings and that
        /// no device answers; ObjectNotFound for an unknown modem.
        /// </summary>
        public string GetGsmModemStatus(int gsmModemId)
        {
            ThrowIfClosed();
            var modem = _server.GetObject<GsmModem>(gsmModemId);
            if (modem == null)
            {
                throw new CSException(ServerErrorCode.ObjectNotFound);
            }

            return Newtonsoft.Json.JsonConvert.SerializeObject(new { modem.Title, modem.IsEnabled, Port = modem.GetComPortConfig(), Connected = false });
        }

        /// <summary>
        /// Sends a test SMS. The stand-in sends none: ObjectNotFound for an unknown modem, else ServerNotAvailable.
        /// </summary>
        public TestGsmModemResponse TestGsmModem(TestGsmModemRequest request)
        {
            ThrowIfClosed();
            if (request == null || _server.GetObject<GsmModem>(request.GsmModemId) == null)
            {
                return new TestGsmModemResponse { Error = unchecked((int)ServerErrorCode.ObjectNotFound) };
            }

            return new TestGsmModemResponse { Error = unchecked((int)ServerErrorCode.ServerNotAvailable), AdditionaInfo = "This server sends no SMS." };
        }

        /// <summary>
        /// Deletes the values recorded for a counter. The stand-in records no counter values: an unknown counter is
        /// refused with ObjectNotFound, a known one has nothing to delete.
        /// </summary>
        public void DeleteCounterData(Counter counter)
        {
            ThrowIfClosed();
            if (counter == null || _server.GetObject<Counter>(counter.Id) == null)
            {
                throw new CSException(ServerErrorCode.ObjectNotFound);
            }
        }

        /// <summary>
        /// Measures the connection to a server by moving the buffers. The servers of the stand-in share this process,
        /// so the buffers are copied in memory: ObjectNotFound for an unknown server, Timeout when the time runs out.
        /// </summary>
        public TestConnectionResponse TestServerConnection(TestConnectionRequest request)
        {
            ThrowIfClosed();
            if (request == null || _server.GetObject<Server>(request.ServerId) == null)
            {
                return new TestConnectionResponse { Error = unchecked((int)ServerErrorCode.ObjectNotFound) };
            }

            var source = new byte[Math.Max(0, request.BufferSize)];
            var target = new byte[source.Length];
            var watch = System.Diagnostics.Stopwatch.StartNew();
            for (var i = 0; i < request.BufferCount; i++)
            {
                Buffer.BlockCopy(source, 0, target, 0, source.Length);
                if (request.MaxExecutionTimeMs > 0 && watch.ElapsedMilliseconds > request.MaxExecutionTimeMs)
                {
                    return new TestConnectionResponse { Error = unchecked((int)ServerErrorCode.Timeout) };
                }
            }

            var seconds = Math.Max(watch.Elapsed.TotalSeconds, 1e-6);
            return new TestConnectionResponse { SpeedBytesPerSecond = (double)source.Length * request.BufferCount / seconds };
        }

        public List<Counter> GetCounters()
        {
            ThrowIfClosed();
            return _server.GetObjects<Counter>();
        }

        /// <summary>
        /// Runs an event-action rule as if its event had come. The stand-in runs no actions; an unknown rule is
        /// refused with ObjectNotFound.
        /// </summary>
        public void TestEventByRelationId(int relationId)
        {
            ThrowIfClosed();
            if (_server.GetObject<EventActionRule>(relationId) == null)
            {
                throw new CSException(ServerErrorCode.ObjectNotFound);
            }
        }

        /// <summary>
        /// What a channel's device offers (inputs, outputs, counters, metadata…). The stand-in reaches no device: a
        /// channel of a camera or encoder model offers what such a device plainly has, one digital input, one digital
        /// output, its attached audio input (id 0), one analytics counter and one number variable; other channels offer
        /// nothing. An unknown channel is refused with ObjectNotFound.
        /// </summary>
        public ChannelConfigurationDefinitions GetChannelConfigurationDefinitions(int channelId, ChannelConfigurationDefinitions.DefinitionFlags flags)
        {
            ThrowIfClosed();
            var channel = _server.GetObject<DeviceChannel>(channelId);
            if (channel == null)
            {
                throw new CSException(ServerErrorCode.ObjectNotFound);
            }

            var definitions = new ChannelConfigurationDefinitions();
            var model = _server.GetDeviceModels().FirstOrDefault(x => x.Id == channel.DeviceModelId);
            if (model != null && (model.Capabilities & (DeviceModelCapabilities.Camera | DeviceModelCapabilities.Encoder)) != 0)
            {
                definitions.DigitalInputs.Add(new ChannelDigitalInput { Id = 0, Title = "Input 1", IsEnabled = true });
                definitions.DigitalOutputs.Add(new DeviceDigitalOutput { Id = 0, Title = "Output 1", IsEnabled = true });
                definitions.AudioInputs.Add(new ChannelAudioInput { Id = 0, ChannelId = channel.Id, Type = AudioInputType.Attached, AttachedAudioInput = "Audio input 1" });
                definitions.VcaCounters.Add(new ChannelVcaCounter { Id = "counter1", Title = "Counter 1" });
                definitions.Variables.Add(new ChannelVariable { Id = "variable1", Title = "Variable 1", ValueType = VariableValueTypes.Number });
            }

            return definitions;
        }
    }
}
