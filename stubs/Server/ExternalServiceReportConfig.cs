// Stand-in for the video management server's ExternalServiceReportConfig data, with the members the console uses: the
// chart and grouping settings and, per external service (group), the targets (channels) the report covers.

using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class ExternalServiceReportConfig
    {
        /// <summary>
        /// The targets of one external service (group) the report covers.
        /// </summary>
        public class ExternalServiceTargets
        {
            public int ServiceId { get; set; }

            public string Name { get; set; }

            public List<IdTitlePair> Targets { get; set; } = new List<IdTitlePair>();
        }

        public string AdditionalData { get; set; }

        public ReportChartTypes ChartType { get; set; }

        public ReportOutputFileType FileType { get; set; }

        public TimeSpan FilterFromTime { get; set; }

        public TimeSpan FilterToTime { get; set; }

        public HashSet<DayOfWeek> FilterWeekDays { get; set; } = new HashSet<DayOfWeek>();

        public ReportGroupingIntervals GroupingInterval { get; set; }

        public ReportPieGroupTypes PieGroupType { get; set; }

        public List<ExternalServiceTargets> ServiceTargets { get; set; } = new List<ExternalServiceTargets>();

        public bool ShowLabels { get; set; }

        public bool SumCounters { get; set; }

        public ReportValueTypes ValueType { get; set; }
    }
}
