namespace Csc.Infrastructure.Logging
{
    /// <summary>
    /// How important a log line is, from the most detailed to the most serious.
    /// </summary>
    public enum EventSeverity
    {
        Trace,
        Debug,
        Diagnostic,
        Info,
        Information = Info,
        Warning,
        Error
    }
}
