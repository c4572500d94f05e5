// Stand-in for the video management server's CounterReportConfig data, with the members the console uses.

using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class CounterReportConfig
    {
        /// <summary>
        /// A counter the report shows: the channel's counter and the name it is shown under.
        /// </summary>
        public class Counter
        {
            public int ChannelId { get; set; }

            public int DeviceCounterId { get; set; }

            public string Name { get; set; }
        }

        public ReportChartTypes ChartType { get; set; }

        public List<Counter> Counters { get; set; } = new List<Counter>();

        public ReportOutputFileType FileType { get; set; }

        public TimeSpan FilterFromTime { get; set; }

        public TimeSpan FilterToTime { get; set; }

        public HashSet<DayOfWeek> FilterWeekDays { get; set; } = new HashSet<DayOfWeek>();

        public ReportGroupingIntervals GroupingInterval { get; set; }

        public ReportPieGroupTypes PieGroupType { get; set; }

        public bool ShowLabels { get; set; }

        public bool SumCounters { get; set; }

        public ReportValueTypes ValueType { get; set; }
    }
}
