using CentralServer;
using Csc.Data;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    /// <summary>
    /// The table-item view of the row: the wrapped user group is its resource and data object,
    /// and its created/updated state is the session's record state of that group.
    /// </summary>
    public partial class UserGroupTableItem
    {
        public IResource Resource => _userGroup;

        public int? FolderId => _userGroup.FolderId;

        public int Id => _userGroup.Id;

        public ICSObject CsObject => _userGroup;

        public object DataObject => _userGroup;

        public bool IsCreated => Globals.CurrentSession.GetObjectRecordState(_userGroup).HasFlag(RecordState.Created);

        public bool IsUpdated => Globals.CurrentSession.GetObjectRecordState(_userGroup).HasFlag(RecordState.Updated);

        public bool IsVisible { get; set; }

        public TableItemStatus Status => TableItemStatus.None;
    }
}
