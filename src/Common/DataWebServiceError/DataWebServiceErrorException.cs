using System;

namespace Garvanex.Shell.Views.Common.DataWebServiceError
{
    /// <summary>
    /// Thrown when a call to the server's data web service returned an error instead of data: it
    /// carries that error, and its text is the message.
    /// </summary>
    public class DataWebServiceErrorException : Exception
    {
        public DataWebServiceErrorException(object error)
            : base(error?.ToString())
        {
            Error = error;
        }

        /// <summary>
        /// The error the service returned.
        /// </summary>
        public object Error { get; }
    }
}
