/*
 * Row status levels with explicit values from None = 0 to Disabled = 5, each with a resource
 * display key.
 */
using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.TableViews
{
    public enum TableItemStatus
    {
        [Display(ResourceType = typeof(Properties.Resources), Name = "TableItemStatus_None")]
        None = 0,
        /// <summary>
        /// Explicit numbers keep each value fixed even if members are reordered in source.
        /// </summary>
        [Display(ResourceType = typeof(Properties.Resources), Name = "TableItemStatus_Unknown")]
        Unknown = 1,
        [Display(ResourceType = typeof(Properties.Resources), Name = "TableItemStatus_Success")]
        Success = 2,
        [Display(ResourceType = typeof(Properties.Resources), Name = "TableItemStatus_Warning")]
        Warning = 3,
        [Display(ResourceType = typeof(Properties.Resources), Name = "TableItemStatus_Critical")]
        Critical = 4,
        [Display(ResourceType = typeof(Properties.Resources), Name = "TableItemStatus_Disabled")]
        Disabled = 5
    }
}
