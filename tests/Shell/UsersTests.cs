using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.Folders.AssignedFolders;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;
using Garvanex.Shell.Views.MainView;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Users;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, in the console's own session: what the detail views of users and user groups save reads
    /// back from the server stand-in.
    /// </summary>
    public class UsersTests
    {
        /// <summary>
        /// A user put into a group on the groups page of the user's detail view, and taken out again, reads back from
        /// the server after each save.
        /// </summary>
        [Fact]
        public void AUsersMembershipChangedInItsDetailViewReadsBack()
        {
            var readBack = new List<bool>();
            var failures = ConsoleDriver.Run(async run =>
            {
                var title = InsertUser();
                var table = await OpenPage<UsersTableViewModel>(run, ViewType.Users);
                var user = table.Items.First(x => x.Title == title);
                var group = table.Items.First(x => x.ItemType == ResourceType.UserGroup).Id;
                foreach (var add in new[] { true, false })
                {
                    run.Answer = form =>
                    {
                        var viewModel = (ICSObjectViewModel)((ViewDialogForm)form).ViewModel;
                        var groups = (MembershipViewModel)viewModel.PageViewModelInfos[PageViewType.Membership].ViewModel;
                        var index = new[] { groups.Resources.IndexOf(groups.Resources.First(x => x.Id == group)) };
                        groups.SelectLeft(add ? new int[0] : index);
                        groups.SelectRight(add ? index : new int[0]);
                        (add ? groups.AddCommand : groups.RemoveCommand).Execute();
                        viewModel.OkCommand.Execute(null);
                    };
                    Edit(table, user);
                    await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.Relation });
                    readBack.Add(Globals.CurrentSession.DataReader.GetCache<Relation>().Values.Any(x => x.ChildId == user.Id && x.ParentId == group));
                }
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.Equal(new[] { true, false }, readBack);
        }

        /// <summary>
        /// A folder ticked on the folder access page of a user's detail view is ticked when the view opens again.
        /// </summary>
        [Fact]
        public void AFolderGrantedOnAUsersFolderAccessPageReadsBack()
        {
            var readBack = false;
            var failures = ConsoleDriver.Run(async run =>
            {
                var title = InsertUser();
                var table = await OpenPage<UsersTableViewModel>(run, ViewType.Users);
                var user = table.Items.First(x => x.Title == title);
                for (var opening = 0; opening < 2; opening++)
                {
                    run.Answer = form =>
                    {
                        var viewModel = (ICSObjectViewModel)((ViewDialogForm)form).ViewModel;
                        var folders = (UserFoldersPageViewModel)viewModel.PageViewModelInfos[PageViewType.AccessibleFolders].ViewModel;
                        readBack = folders.GetIsSelected(BuiltInResources.SystemFolderId);
                        folders.SetIsSelected(BuiltInResources.SystemFolderId, true);
                        viewModel.OkCommand.Execute(null);
                    };
                    Edit(table, user);
                }
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.True(readBack);
        }

        /// <summary>
        /// A user group made with the users page's create action is saved, listed and read back from the server.
        /// </summary>
        [Fact]
        public void AUserGroupCreatedFromTheUsersPageReadsBack()
        {
            string title = "Group " + Guid.NewGuid().ToString("N").Substring(0, 6), readBack = null;
            var failures = ConsoleDriver.Run(async run =>
            {
                var table = await OpenPage<UsersTableViewModel>(run, ViewType.Users);
                var create = table.Actions.First(x => x.ActionType == UserActionType.Create && x.Text == ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.UserGroup).NewItemCommandTitle);
                run.Answer = form => Save(form, title);
                create.Execute(null);
                await table.RefreshAsync();
                var row = table.Items.First(x => x.Title == title);
                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.UserGroup });
                readBack = Globals.CurrentSession.DataReader.GetCachedItem<UserGroup>(row.Id)?.Title;
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.Equal(title, readBack);
        }

        /// <summary>
        /// Saves a new enabled user in the root folder and gives its title.
        /// </summary>
        private static string InsertUser()
        {
            var title = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var request = new CentralServer.UpdateRequest();
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Insert, new User { Id = Globals.CurrentSession.IdGenerator.GetNextId(), Title = title, FolderId = 1, Enabled = true, Password = string.Empty }));
            Assert.Equal(0, Utils.UpdateObjects(request).ErrorCode);
            return title;
        }
    }
}
