namespace Csc.Infrastructure.Logging
{
    /// <summary>
    /// One line of a log: its text and severity.
    /// </summary>
    public class LogLine
    {
        public string Text { get; set; }

        public EventSeverity Severity { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
