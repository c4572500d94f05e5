using CentralServer;
using Csc.Data;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    /// <summary>
    /// The table-item view of the row: the wrapped user is its resource and data object, and its
    /// created/updated state is the session's record state of that user.
    /// </summary>
    public partial class UserTableItem
    {
        public IResource Resource => _user;

        public int? FolderId => _user.FolderId;

        public int Id => _user.Id;

        public ICSObject CsObject => _user;

        public object DataObject => _user;

        public bool IsCreated => Globals.CurrentSession.GetObjectRecordState(_user).HasFlag(RecordState.Created);

        public bool IsUpdated => Globals.CurrentSession.GetObjectRecordState(_user).HasFlag(RecordState.Updated);

        public bool IsVisible { get; set; }

        public TableItemStatus Status => TableItemStatus.None;
    }
}
