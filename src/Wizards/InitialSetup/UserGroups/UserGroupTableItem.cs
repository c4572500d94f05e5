/*
 * Grid row that wraps one UserGroup and exposes it through the row interfaces. Its Title reads
 * from and writes to the wrapped object directly, so no separate copy of the title is kept.
 */
using CentralServer;
using Csc.Data.Local;
using Csc.Infrastructure.Annotations;
using Csc.Views.Grids;
using Csc.Data;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public partial class UserGroupTableItem : ValidatableGridItem, ICsObjectRow<UserGroup>, IResourceTableItem
    {
        private readonly UserGroup _userGroup;
        public UserGroupTableItem(UserGroup userGroup) : base(null) { _userGroup = userGroup; }
        /// <summary>
        /// The detail page sets this on unsaved drafts and clears it when the draft is first saved.
        /// </summary>
        public bool IsNew { get; set; }
        public UserGroup UserGroup { get { return _userGroup; } }
        UserGroup ICsObjectRow<UserGroup>.CsObject { get { return _userGroup; } }
        public ImageType ImageType { get { return ImageType.UserGroup; } }
        /// <summary>
        /// Writes go through SetProperty with the property name Title. The value itself is stored
        /// only on the UserGroup.
        /// </summary>
        public string Title { get { return UserGroup.Title; } [UsedImplicitly]set { SetProperty(() => _userGroup.Title, x => _userGroup.Title = x, value, "Title"); } }
        ICSObject ICsObjectRow.CsObject { get { return _userGroup; } }
    }
}
