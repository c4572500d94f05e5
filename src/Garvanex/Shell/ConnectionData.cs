/*
 * Holds one server connection entry, which XML serialization can store except for the password. It
 * fills itself from login arguments, from another entry, or from cloud connection data. A new
 * instance gets a fresh GUID string as Id and the current UTC time as Modified. IsSameTarget
 * decides whether two entries reach the same server as the same user.
 */
using System;
using System.Xml.Serialization;
using Csc.Data;
using Garvanex.Shell.Views.Common.Login;

namespace Garvanex.Shell
{
    [Serializable]
    public class ConnectionData
    {
        public string Id { get; set; } = Guid.NewGuid().ToString();

        public ConnectionType ConnectionType { get; set; }
        public string Name { get; set; }
        public string Host { get; set; }
        public string CloudAccessToken { get; set; }
        public string User { get; set; }
        public string ServerUid { get; set; }
        public DateTime Modified { get; set; } = DateTime.UtcNow;
        public VMS.CloudConnectionMode CloudConnectionMode { get; set; }
        public int CloudConnectionReversePort { get; set; }
        public int CloudConnectionReverseExternalPort { get; set; }
        public string ServerName { get; set; }
        /// <summary>
        /// Password is not written out, and it has no initializer, so a deserialized entry has a
        /// null Password until one is set again.
        /// </summary>
        [XmlIgnore]
        public string Password { get; set; }
        
        /// <summary>
        /// This is a shallow copy that keeps every property as it is, including Id.
        /// </summary>
        public ConnectionData Clone()
        {
            return (ConnectionData) MemberwiseClone();
        }

        
        /// <summary>
        /// Both arguments must be non-null, or a NullReferenceException is thrown. Strings are
        /// compared case-sensitively. Id, Name and Password are ignored, so two Default entries for
        /// user "x" on host "a" with different names count as the same target.
        /// </summary>
        public static bool IsSameTarget(ConnectionData connectionData1, ConnectionData connectionData2)
        {
            if (connectionData1.ConnectionType != connectionData2.ConnectionType) return false;
            if (connectionData1.User != connectionData2.User) return false;

            // Cloud entries are matched by ServerUid, and Host is not considered.
            if (connectionData1.ConnectionType == ConnectionType.Cloud) return (connectionData1.ServerUid == connectionData2.ServerUid);

            return (connectionData1.Host == connectionData2.Host);
        }

        /// <summary>
        /// Name and ServerName both take the host text. Id and Modified are not touched, so an
        /// existing entry keeps its identity.
        /// </summary>
        public void ReadFrom(ConnectionArgs source)
        {
            ConnectionType = (source.IsCloudConnection ? ConnectionType.Cloud : ConnectionType.Default) ;
            Name = source.Host;
            Host = source.Host;
            CloudAccessToken = source.CloudAccessToken;
            User = source.Username;
            Password = source.Password;
            ServerUid = source.ServerUid;
            ServerName = source.Host;
            CloudConnectionMode = source.CloudConnectionMode;
            CloudConnectionReversePort = source.CloudReverseConnectionPort;
            CloudConnectionReverseExternalPort = source.CloudReverseConnectionExternalPort;
        }
        
        /// <summary>
        /// This overwrites everything, Id, Modified and Password included, unlike the other
        /// overloads.
        /// </summary>
        public void ReadFrom(ConnectionData source)
        {
            Id = source.Id;
            ConnectionType = source.ConnectionType;
            Name = source.Name;
            Host = source.Host;
            CloudAccessToken = source.CloudAccessToken;
            User = source.User;
            Password = source.Password;
            ServerUid = source.ServerUid;
            ServerName = source.ServerName;
            Modified = source.Modified;
            CloudConnectionMode = source.CloudConnectionMode;
            CloudConnectionReversePort =source.CloudConnectionReversePort;
            CloudConnectionReverseExternalPort = source.CloudConnectionReverseExternalPort;
        }

        /// <summary>
        /// Only the type and the cloud fields are set, and Host, User, Name and Password keep their
        /// previous values.
        /// </summary>
        public void ReadFrom(VMS.CloudConnectionData cloudConnectionData)
        {
            ConnectionType = ConnectionType.Cloud;
            ServerUid = cloudConnectionData.ServerIdentifier;
            CloudConnectionMode = cloudConnectionData.Mode;
            CloudConnectionReversePort = cloudConnectionData.ReverseConnectionPort;
            CloudConnectionReverseExternalPort = cloudConnectionData.ReverseConnectionExternalPort;
            CloudAccessToken = cloudConnectionData.AccessToken;
        }
    }
}
