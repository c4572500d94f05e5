namespace Garvanex.Shell.Helpers
{
    public static class Consts
    {
        /// <summary>
        /// Seconds in a day, as <see cref="Constants.TimeConstants.DaySeconds"/>.
        /// </summary>
        public const int SecondsInDay = Constants.TimeConstants.DaySeconds;
    }
}
