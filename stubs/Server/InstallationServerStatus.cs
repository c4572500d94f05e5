// Stand-in for the video management server's InstallationServerStatus data: one server's software and upgrade state.

using System;

namespace CentralServer
{
    public class InstallationServerStatus
    {
        /// <summary>
        /// The server's id.
        /// </summary>
        public int ObjectId { get; set; }

        /// <summary>
        /// 0 when the server was reached; else the error.
        /// </summary>
        public int ConnectionResult { get; set; }

        public InstallationStates InstalationState { get; set; }

        public int InstalationStateResult { get; set; }

        /// <summary>
        /// Percent of the running upgrade step; 0 for none.
        /// </summary>
        public int Progress { get; set; }

        /// <summary>
        /// The bitness of the server's software (32 or 64).
        /// </summary>
        public int ProductArchitecture { get; set; }

        public Version ProductVersion { get; set; }

        public Version TargetVersion { get; set; }

        public int RemoteResultCode { get; set; }

        public string RemoteMessageText { get; set; }

        public static string GetErrorMessage(int errorCode)
        {
            return CSException.GetErrorMessage(errorCode);
        }
    }
}
