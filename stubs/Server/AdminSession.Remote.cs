// Stand-in for the video management server's AdminSession calls that the server passes on to devices, external
// services, databases, access control systems and cloud accounts. The stand-in reaches none of them: an unknown object is refused with
// ObjectNotFound, a known one with ServerNotAvailable.

using System.Collections.Generic;

namespace CentralServer
{
    public partial class AdminSession
    {
        /// <summary>
        /// The boxes of a cloud analytics account; the stand-in reaches no cloud service.
        /// </summary>
        public List<CamioBox> GetCamioBoxes(string token)
        {
            ThrowIfClosed();
            throw new CSException(ServerErrorCode.ServerNotAvailable);
        }

        /// <summary>
        /// A device's log for a request (JSON LogRequest: the lines after its TimeStamp, the count of lines read
        /// before): the lines the server wrote for the device (loaded, created, configuration applied), as a JSON
        /// LogResponse whose TimeStamp is the count of lines the log holds.
        /// </summary>
        public string GetDeviceLog(int deviceId, string requestJson, out bool isCompressed)
        {
            ThrowIfClosed();
            isCompressed = false;
            if (_server.GetObject<Device>(deviceId) == null)
            {
                throw Unreachable(false);
            }

            var request = VMSManagedDevices.Serialization.Serializer.Default.Deserialize<VMSManagedDevices.Serialization.LogRequest>(requestJson);
            var entries = _server.ReadLog(deviceId, request?.TimeStamp ?? 0, out var count);
            return VMSManagedDevices.Serialization.Serializer.Default.Serialize(new VMSManagedDevices.Serialization.LogResponse { TimeStamp = count, Entries = entries });
        }

        /// <summary>
        /// Sends a command (JSON) to an external service; the stand-in reaches no service.
        /// </summary>
        public ServiceCommandResult ExecuteServiceCommand(int externalServiceId, string requestJson)
        {
            ThrowIfClosed();
            return new ServiceCommandResult
            {
                ErrorCode = _server.GetObject<ExternalService>(externalServiceId) != null ? ServerErrorCode.ServerNotAvailable : ServerErrorCode.ObjectNotFound
            };
        }

        /// <summary>
        /// Sends a request (JSON) to a time series database; the stand-in reaches no database.
        /// </summary>
        public string ExecuteTimeSeriesDatabaseRequest(int databaseId, string requestJson, out bool isCompressed)
        {
            ThrowIfClosed();
            isCompressed = false;
            throw Unreachable(_server.GetObject<TimeSeriesDatabase>(databaseId) != null);
        }

        /// <summary>
        /// The actions (JSON) an access control system defines; the stand-in is connected to none.
        /// </summary>
        public string GetAccessControlActionDefinitions(int accessControlId)
        {
            ThrowIfClosed();
            throw Unreachable(_server.GetObject<AccessControlConfig>(accessControlId) != null);
        }

        /// <summary>
        /// What a device reports it offers; the stand-in reaches no device.
        /// </summary>
        public DeviceConfigurationDefinitions GetDeviceConfigurationDefinitions(int deviceId, DeviceConfigurationDefinitions.DefinitionFlags flags)
        {
            ThrowIfClosed();
            throw Unreachable(_server.GetObject<Device>(deviceId) != null);
        }

        private static CSException Unreachable(bool known)
        {
            return new CSException(known ? ServerErrorCode.ServerNotAvailable : ServerErrorCode.ObjectNotFound);
        }
    }
}
