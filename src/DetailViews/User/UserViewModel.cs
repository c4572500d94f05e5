/*
 * Backs the view of one user record from the Csc database and decides which of its pages apply.
 * The constructor registers four pages, and three of them are shown only when the user is not the
 * built-in anonymous user. When the edited user is the one signed into the current session and a
 * new password was set on the Details page, the closing and database-updated handlers copy that
 * password onto the session connection and call UpdatePassword.
 */
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.User
{
   public class UserViewModel : ResourceViewModel<CentralServer.User>, Shared.Groups.IMembershipViewModelProvider
   {
      #region Constructors and Initialization

      public UserViewModel()
         : base(CentralServer.DatabaseType.Csc)
      {
         PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));

         PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AdministrationProfile)
         {
            IsVisibleDelegate = delegate { return IsAdministrationProfileVisible(); }
         });

         PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.TimeBasedAccess)
         {
            IsVisibleDelegate = delegate { return IsTimeBasedAccessVisible(); }
         });

         PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.AccessibleFolders)
         {
            IsVisibleDelegate = delegate { return IsPageFolderAccessibleVisible(); },
            IsSaveableDelegate = delegate { return IsPageFolderAccessibleSaveable(); }
         });

         DatabaseUpdated += UserViewModel_DatabaseUpdated;
         Closing += UserViewModel_Closing;

      }

      #endregion

      #region ResourceViewModel - Methods

      /// <summary>
      /// Before loading, asks the session's data reader to refresh folder content rules for the Csc
      /// database.
      /// </summary>
      protected override void BeforeLoad()
      {
         // Update the session's data connection (it will make sure to refresh the database as necessary)
         Globals.CurrentSession.DataReader.Refresh(new []{CentralServer.CSObjectTypes.FolderContentRule}, CentralServer.DatabaseType.Csc);
      }

      /// <summary>
      /// Post password to server if needed
      /// This allows the updated password to be used for this session next time it pings the server
      /// </summary>
      private void UserViewModel_Closing(object sender, Csc.Infrastructure.Bindings.ClosingEventArgs e)
      {
         // Returns early if closing was not accepted or the edited user is not the session's user,
         // so only the signed-in user's own connection password is ever changed.
         if (!e.IsAccepted || Globals.CurrentSession.UserId != CsObject.Id)
            return;

         var userVm = (UserDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;

         if (!userVm.IsSetPassword)
            return;

         // Post retrieved password to server
         Globals.CurrentSession.Connection.Password = userVm.Password;
         Globals.CurrentSession.Connection.UpdatePassword();
      }

      private void UserViewModel_DatabaseUpdated(object sender, DatabaseUpdatedEventArgs e)
      {
         // Applies the same user check as on closing, but reads the Details page through the
         // UserDetailViewModel property.
         if (CsObject.Id != Globals.CurrentSession.UserId || !UserDetailViewModel.IsSetPassword)
            return;

         Globals.CurrentSession.Connection.Password = UserDetailViewModel.Password;
         Globals.CurrentSession.Connection.UpdatePassword();
      }

      #endregion

      #region UserViewModel - Properties

      public UserDetailViewModel UserDetailViewModel
      {
         get
         {
            // Yields null when no Details page is registered.
            if (!PageViewModelInfos.ContainsKey(PageViewType.Details))
               return null;

            return (UserDetailViewModel)PageViewModelInfos[PageViewType.Details].ViewModel;
         }
      }

      /// <summary>
      /// Explicit interface member that yields null when no Membership page is registered.
      /// </summary>
      Shared.Groups.MembershipViewModel Shared.Groups.IMembershipViewModelProvider.MembershipViewModel
      {
         get
         {
            if (!PageViewModelInfos.ContainsKey(PageViewType.Membership))
               return null;

            return (Shared.Groups.MembershipViewModel)PageViewModelInfos[PageViewType.Membership].ViewModel;
         }
      }
#endregion // UserViewModel - Properties

      #region NOT allowed in anonymous

      /// <summary>
      /// Administration profile is visible in all cases, except if current user is anonymous
      /// </summary>
      private bool IsAdministrationProfileVisible()
      {
         return CsObject.Id != CentralServer.BuiltInResources.AnonymousUserId;
      }

      private bool IsTimeBasedAccessVisible()
      {
         return CsObject.Id != CentralServer.BuiltInResources.AnonymousUserId;
      }

      /// <summary>
      /// Both conditions must hold, so the page is hidden when the session disallows folders or the
      /// user is anonymous.
      /// </summary>
      private bool IsPageFolderAccessibleVisible()
      {
         // Not allowed for anonymous user
         return Globals.CurrentSession.IsFoldersAllowed  && CsObject.Id != CentralServer.BuiltInResources.AnonymousUserId;
      }

      #endregion

      /// <summary>
      /// A new user stays saveable even when the session disallows folders, so IsNew true with
      /// IsFoldersAllowed false gives true, although the visibility rule above then hides the page.
      /// </summary>
      private bool IsPageFolderAccessibleSaveable()
      {
         // If adding a new user, can always add folders
         return CsObject.IsNew() || Globals.CurrentSession.IsFoldersAllowed;
      }
   }
} // namespace
