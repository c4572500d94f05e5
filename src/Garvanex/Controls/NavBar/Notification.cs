namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// The counts a navigation item shows beside its caption: critical and warning (null or empty
    /// when there is none).
    /// </summary>
    public class Notification
    {
        public string CriticalText { get; set; }

        public string WarningText { get; set; }
    }
}
