/*
 * Connection state of an event source; Connected and Diconnected carry resource display keys.
 */
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public enum ConnectionState
    {
        /// <summary>
        /// None has no Display attribute, unlike the other two.
        /// </summary>
        None,
        [Display(ResourceType = typeof(Properties.Resources), Name = "ConnectionState_Connected")]
        Connected,
        [Display(ResourceType = typeof(Properties.Resources), Name = "ConnectionState_Disconnected")]
        Diconnected,
    }
}
