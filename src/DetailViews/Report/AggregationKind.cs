/*
 * Report aggregation choices: Counters, then time buckets from Minute to Month, each labelled
 * through a Properties.Resources display key.
 */
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.DetailViews.Report
{
    public enum AggregationKind
    {
        /// <summary>
        /// Counters comes first, so it is value 0 and the default of an unset field; the time units
        /// follow in order of length.
        /// </summary>
        [Display(ResourceType = typeof(Properties.Resources), Name = "ReportAggregationKind_Counters")]
        Counters,
        [Display(ResourceType = typeof(Properties.Resources), Name = "ReportAggregationKind_Minute")]
        Minute,
        [Display(ResourceType = typeof(Properties.Resources), Name = "ReportAggregationKind_Hour")]
        Hour,
        [Display(ResourceType = typeof(Properties.Resources), Name = "ReportAggregationKind_Day")]
        Day,
        [Display(ResourceType = typeof(Properties.Resources), Name = "ReportAggregationKind_Week")]
        Week,
        [Display(ResourceType = typeof(Properties.Resources), Name = "ReportAggregationKind_Month")]
        Month,
    }
}
