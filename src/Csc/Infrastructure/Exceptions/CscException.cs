using System;
using CentralServer;

namespace Csc.Infrastructure.Exceptions
{
    /// <summary>
    /// An error of the console itself, with its kind.
    /// </summary>
    [Serializable]
    public class CscException : Exception
    {
        public CscException()
        {
        }

        public CscException(string message)
            : base(message)
        {
        }

        public CscException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// A failed server call: the server's result code is kept as the inner CSException, where
        /// the handlers read it back.
        /// </summary>
        public CscException(string message, int errorCode)
            : base(message, new CSException(errorCode))
        {
        }

        public CscException(string message, ServerErrorCode errorCode)
            : this(message, unchecked((int)errorCode))
        {
        }

        public CscExceptionType ExceptionType { get; set; }
    }
}
