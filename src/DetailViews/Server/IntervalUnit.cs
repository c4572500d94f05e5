/*
 * Units for server interval settings, from seconds to days, each with a Display key for its
 * localized label.
 */
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public enum IntervalUnit
    {
        /// <summary>
        /// Seconds is 0, so an unset IntervalUnit reads as seconds.
        /// </summary>
        [Display(ResourceType = typeof(Properties.Resources), Name = "IntervalUnit_Seconds")]
        Seconds,
        [Display(ResourceType = typeof(Properties.Resources), Name = "IntervalUnit_Minutes")]
        Minutes,
        [Display(ResourceType = typeof(Properties.Resources), Name = "IntervalUnit_Hours")]
        Hours,
        [Display(ResourceType = typeof(Properties.Resources), Name = "IntervalUnit_Days")]
        Days,
    }
}
