namespace Csc.Data
{
    /// <summary>
    /// What a connection is made from: a copy of a connection's settings.
    /// </summary>
    public class ConnectionArgs
    {
        public string Host { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string ServerUid { get; set; }

        public bool AutoReconnect { get; set; }

        public bool IsCloudConnection { get; set; }

        public string CloudAccessToken { get; set; }

        public VMS.CloudConnectionMode CloudConnectionMode { get; set; }

        public int CloudReverseConnectionPort { get; set; }

        public int CloudReverseConnectionExternalPort { get; set; }

        public string TwoFactorAuthToken { get; set; }

        /// <summary>
        /// What a cloud connection is made with; null for a direct one.
        /// </summary>
        public VMS.CloudConnectionData GetCloudConnectionData()
        {
            if (!IsCloudConnection)
            {
                return null;
            }

            return new VMS.CloudConnectionData
            {
                ServerIdentifier = ServerUid,
                Mode = CloudConnectionMode,
                ReverseConnectionPort = CloudReverseConnectionPort,
                ReverseConnectionExternalPort = CloudReverseConnectionExternalPort,
                AccessToken = CloudAccessToken
            };
        }
    }
}
