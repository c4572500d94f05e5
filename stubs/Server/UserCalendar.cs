// Stand-in for the video management server's UserCalendar configuration object, with the members the console uses:
// a calendar maps dates to day types (which schedule day a date counts as).

using System;
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    public class UserCalendar : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.UserCalendar;

        protected override ResourceType DefaultType => ResourceType.UserCalendar;

        /// <summary>
        /// Date (day only) -> day type.
        /// </summary>
        public Dictionary<DateTime, int> Days { get; set; } = new Dictionary<DateTime, int>();

        public Dictionary<DateTime, int> GetDayMapping()
        {
            return (Days ?? new Dictionary<DateTime, int>()).ToDictionary(x => x.Key.Date, x => x.Value);
        }

        /// <summary>
        /// Replaces the mapping; two entries of one date are refused.
        /// </summary>
        public void SetDayMapping(Dictionary<DateTime, int> mapping)
        {
            var days = new Dictionary<DateTime, int>();
            foreach (var pair in mapping ?? new Dictionary<DateTime, int>())
            {
                days.Add(pair.Key.Date, pair.Value);
            }

            Days = days;
        }
    }
}
