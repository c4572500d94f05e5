// Stand-in for the video management server's CSException: a failed server call with its result code, and the
// texts the console shows for the codes.

using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class CSException : Exception
    {
        private static readonly Dictionary<uint, string> Messages = new Dictionary<uint, string>
        {
            { (uint)ServerErrorCode.AccessDenied, "Access denied. The user name or the password is not correct." },
            { (uint)ServerErrorCode.InvalidArgument, "The request is not valid." },
            { (uint)ServerErrorCode.ObjectNotFound, "The object does not exist on the server." },
            { (uint)ServerErrorCode.ServerNotAvailable, "The server is not available." },
            { (uint)ServerErrorCode.Timeout, "The operation timed out." },
            { (uint)ServerErrorCode.SecurityTokenRequired, "A security token is required." },
            { (uint)ServerErrorCode.InvalidPassword, "The password must be changed." },
            { (uint)ServerErrorCode.TwoFactorAuthRequired, "Two-factor authentication is required." },
            { (uint)ServerErrorCode.InvalidLicense, "The server has no valid licence." },
            { (uint)ServerErrorCode.LicenseExpired, "The server's licence has expired." },
            { (uint)ServerErrorCode.ServerNotInstalled, "The server is not installed." },
            { (uint)ServerErrorCode.NotConfigured, "Not configured." },
            { unchecked((uint)ServerError.E_EXCLICENSE), "The licence does not allow so many channels." },
            { unchecked((uint)ServerError.E_NOSUCHLICENCE), "The licence does not include this kind of device." },
        };

        public CSException(int errorCode)
            : base(GetErrorMessage(errorCode))
        {
            ErrorCode = errorCode;
            HResult = errorCode;
        }

        public CSException(ServerErrorCode errorCode)
            : this(unchecked((int)errorCode))
        {
        }

        /// <summary>
        /// The result code of the failed call (a <see cref="ServerErrorCode"/> value as int).
        /// </summary>
        public int ErrorCode { get; }

        /// <summary>
        /// Throws a CSException of the code unless it is success.
        /// </summary>
        public static void ThrowIfFailed(ServerErrorCode errorCode)
        {
            if (errorCode != ServerErrorCode.Succeeded)
            {
                throw new CSException(errorCode);
            }
        }

        public static string GetErrorMessage(int errorCode)
        {
            if (errorCode == 0)
            {
                return "The operation completed successfully.";
            }

            return Messages.TryGetValue(unchecked((uint)errorCode), out var message)
                ? message
                : string.Format("The server reported error 0x{0:X8}.", unchecked((uint)errorCode));
        }

        public static string GetErrorMessage(uint errorCode)
        {
            return GetErrorMessage(unchecked((int)errorCode));
        }

        public static string GetErrorMessage(ServerErrorCode errorCode)
        {
            return GetErrorMessage((uint)errorCode);
        }
    }
}
