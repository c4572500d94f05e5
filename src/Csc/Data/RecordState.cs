using System;

namespace Csc.Data
{
    /// <summary>
    /// What happened to an object on the server while the session ran.
    /// </summary>
    [Flags]
    public enum RecordState
    {
        None = 0,
        Created = 1,
        Updated = 2
    }
}
