namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// How long a snoozed message stays hidden.
    /// </summary>
    public enum SnoozeIntervalType
    {
        /// <summary>
        /// Until the end of the current day.
        /// </summary>
        Day
    }
}
