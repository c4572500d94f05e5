using System;

namespace Csc.Data
{
    /// <summary>
    /// What a read of <see cref="CachingServices"/> gave: its value, or the error it failed with.
    /// </summary>
    public class CachingResult<T>
    {
        public Exception Error { get; set; }

        public T Value { get; set; }
    }
}
