/*
 * Storage date interval units, largest first: Days is 0, then Hours and Minutes, each with a
 * resource display key.
 */
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    public enum DateInterval
    {
        [Display(ResourceType = typeof(Properties.Resources), Name = "DateInterval_Days")]
        Days,
        [Display(ResourceType = typeof(Properties.Resources), Name = "DateInterval_Hours")]
        Hours,
        [Display(ResourceType = typeof(Properties.Resources), Name = "DateInterval_Minutes")]
        Minutes,
    }
}
