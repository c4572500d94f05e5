using System;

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

        public CscExceptionType ExceptionType { get; set; }
    }
}
