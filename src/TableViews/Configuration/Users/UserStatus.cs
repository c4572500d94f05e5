using System.ComponentModel.DataAnnotations;

namespace Garvanex.Shell.Views.TableViews.Configuration.Users
{
    /// <summary>
    /// Represents MemberAccount status. Available values are: Unknown, Enabled, Disabled, ExternallyDisabled.
    /// </summary>
    public enum UserStatus
    {
        /// <summary>
        /// Unknown is 0 and its display name is set directly to an empty string rather than taken
        /// from resources.
        /// </summary>
        [Display(Name = "")]
        Unknown,

        /// <summary>
        /// Account can be used.
        /// </summary>
        [Display(ResourceType = typeof(Properties.Resources), Name = "EnabledDisabledFormatter_Format_enabled")]
        Enabled,

        /// <summary>
        /// Account is disabled and can't be used.
        /// </summary>
        [Display(ResourceType = typeof(Properties.Resources), Name = "EnabledDisabledFormatter_Format_disabled")]
        Disabled,

        /// <summary>
        /// Explicitly 4, so 3 is unused and a cast from 3 yields no named member.
        /// </summary>
        [Display(ResourceType = typeof(Properties.Resources), Name = "UserStatusFormatter_Format_disabled_externally")]
        ExternallyDisabled = 4,
    }
}
