/*
 * Object-level view model for an LDAP user group in the main database. It registers details,
 * administration profile, time-based access and accessible folders pages. The folders page is
 * visible only when the session allows folders, and it is saveable for new groups or when folders
 * are allowed. Before each load the session's local user data is refreshed. A membership page view
 * model is exposed only if one is registered.
 */
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    public class LdapGroupViewModel : ResourceViewModel<CentralServer.UserGroupLdap>, IMembershipViewModelProvider
    {
        #region Constructors and Destructor

        public LdapGroupViewModel() : base(DatabaseType.Main)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AdministrationProfile));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.TimeBasedAccess));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AccessibleFolders)
            {
                IsVisibleDelegate = () => Globals.CurrentSession.IsFoldersAllowed,
                IsSaveableDelegate = () => CsObject.IsNew() || Globals.CurrentSession.IsFoldersAllowed
            });
        }

        #endregion

        #region Methods

        protected override void BeforeLoad()
        {
            // Only the LocalUser object type is refreshed, and only from the main database.
            Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.LocalUser }, DatabaseType.Main);
        }

        #endregion

        #region Implementation of IMembershipViewModelProvider

        MembershipViewModel IMembershipViewModelProvider.MembershipViewModel
        {
            get
            {
                // The constructor registers no Membership page, so in that case this returns null.
                if (!PageViewModelInfos.ContainsKey(PageViewType.Membership))
                {
                    return null;
                }
                // The explicit cast throws InvalidCastException if the registered page's view
                // model is not a MembershipViewModel.
                return (MembershipViewModel)PageViewModelInfos[PageViewType.Membership].ViewModel;
            }
        }

        #endregion
    }
}
