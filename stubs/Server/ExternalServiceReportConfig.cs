// Stand-in for the video management server's ExternalServiceReportConfig data, with the members the console uses.

using System;

namespace CentralServer
{
    public class ExternalServiceReportConfig
    {
        public string AdditionalData { get; set; }

        public string ChartType { get; set; }

        public string FileType { get; set; }

        public TimeSpan FilterFromTime { get; set; }

        public TimeSpan FilterToTime { get; set; }

        public int FilterWeekDays { get; set; }

        public int GroupingInterval { get; set; }

        public string PieGroupType { get; set; }

        public string ServiceTargets { get; set; }

        public bool ShowLabels { get; set; }

        public bool SumCounters { get; set; }

        public string ValueType { get; set; }
    }
}
