using System.ComponentModel.DataAnnotations;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Temp
{
    /// <summary>
    /// What happens to an object when the selected objects are deleted.
    /// </summary>
    public enum DependencyItemStatus
    {
        /// <summary>The object is one of the selected ones.</summary>
        Selected,

        /// <summary>The object is deleted.</summary>
        [Display(ResourceType = typeof(Resources), Name = "DependencyItemStatus_Deletable")]
        Deletable,

        /// <summary>The object stays and is changed by the deletion.</summary>
        [Display(ResourceType = typeof(Resources), Name = "DependencyItemStatus_Affected")]
        Affected,

        /// <summary>The object cannot be deleted, so the deletion cannot be done.</summary>
        [Display(ResourceType = typeof(Resources), Name = "DependencyItemStatus_Blocker")]
        Blocker,

        /// <summary>The object cannot be deleted because an object deleted with it cannot.</summary>
        [Display(ResourceType = typeof(Resources), Name = "DependencyItemStatus_Blocked")]
        Blocked,

        /// <summary>The object is needed to perform the operation.</summary>
        RequiredToPerform,

        /// <summary>The object is needed to see the result.</summary>
        RequiredToSee
    }
}
