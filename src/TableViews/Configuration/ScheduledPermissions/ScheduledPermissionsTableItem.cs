using CentralServer;

using Csc.Data;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Configuration.ScheduledPermissions
{
    /// <summary>
    /// Table row for one scheduled permission, showing the recipient, the resource, the time window
    /// and the rights.
    /// </summary>
    public class ScheduledPermissionsTableItem : BaseCsObjectTableItem
    {
        public ScheduledPermissionsTableItem(ScheduledPermission scheduledPermission)
            : base(scheduledPermission)
        {
            ScheduledPermission = scheduledPermission;

            // The image type and permission text are worked out once in the constructor, since the
            // permission is held for the row's lifetime.
            ImageType = CsObject.GetImageType();

            // The permission flags are split into single values and joined into one display
            // string.
            Permissions = ScheduledPermission.GetFlags().GetFlags().FormatWith(Globals.Formatters.EnumListDisplayNameFormatter);
        }

        /// <summary>
        /// Gets the recipient id of the item.
        /// </summary>
        public int RecipientId => ScheduledPermission.RecipientId;

        /// <summary>
        /// Gets the resource id of the item.
        /// </summary>
        public int ResourceId => ScheduledPermission.ResourceId;

        /// <summary>
        /// Gets the start time of the item (in UI time).
        /// </summary>
        public System.DateTime StartTime => ScheduledPermission.TimeFrom.FromServerToUiTime();

        /// <summary>
        /// Gets the end time of the item (in UI time).
        /// </summary>
        public System.DateTime EndTime => ScheduledPermission.TimeTo.FromServerToUiTime();

        /// <summary>
        /// Gets the permission string of the item.
        /// </summary>
        public string Permissions { get; }

        /// <summary>
        /// Gets the scheduled permission.
        /// </summary>
        public ScheduledPermission ScheduledPermission { get; }

        /// <summary>
        /// Gets the image type of the scheduled permission.
        /// </summary>
        public ImageType ImageType { get; }
    }
}
