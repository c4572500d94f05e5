/*
 * Drives configuration pages through ConsoleDriver.Run, which returns a list of failures checked
 * after each run. Selector dialogs are answered by a static DialogUtils.DialogShowing handler that
 * picks an item, presses OK and cancels the showing. Each detail dialog a page opens is handled by
 * the lambda set in run.Answer before the action that opens it. Values seen inside dialogs go into
 * captured locals and are asserted after Run. The handlers are removed in finally, so they cannot
 * answer dialogs in other tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Shell.Views.DetailViews.EventSchedule;
using Garvanex.Shell.Views.DetailViews.ScheduledPermission;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;
using Garvanex.Shell.Views.DetailViews.User;
using Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Channels;
using Garvanex.Shell.Views.TableViews.Configuration.Folders;
using Garvanex.Shell.Views.TableViews.EventsActions.EventSchedules;
using Garvanex.Shell.Views.TableViews.Configuration.ScheduledPermissions;
using Garvanex.Shell.Views.TableViews.Configuration.Users;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, jobs of the configuration pages recorders to folders.
    /// </summary>
    public class Cfg1Tests
    {
        /// <summary>
        /// On the scheduled permissions page a new permission takes a user group and a channel in its selectors, offers the
        /// permissions the group may hold on the channel, and is listed with the one ticked.
        /// </summary>
        [Fact]
        public void AScheduledPermissionGrantsAGroupAPermissionOnAChannel()
        {
            // This stays null if the dialog never opens, which then fails the final Contains.
            string offered = null;
            EventHandler<DialogUtils.DialogShowingEventArgs> pick = (sender, e) =>
            {
                // One handler serves both selectors: the recipient list holds the "Administrators"
                // group and the resource list holds a channel, so First matches whichever item
                // that list offers.
                if ((e.Form as ViewDialogForm)?.ViewModel is SelectSingleResourceSelectorViewModel selector)
                {
                    selector.Current = selector.Items.First(x => x.Title == "Administrators" || x.Type == ResourceType.DeviceChannel);
                    selector.OkCommand.Execute(null);
                    e.Cancel = true;
                }
            };
            DialogUtils.DialogShowing += pick;
            try
            {
                var failures = ConsoleDriver.Run(async run =>
                {
                    var table = await OpenPage<ScheduledPermissionsTableViewModel>(run, ViewType.ScheduledPermissions);
                    run.Answer = form =>
                    {
                        var viewModel = (ScheduledPermissionViewModel)((ViewDialogForm)form).ViewModel;
                        // Each command opens a selector that pick answers, which fills the
                        // recipient and the resource before the permission page is read.
                        viewModel.Details.SelectRecipientCommand.Execute(null);
                        viewModel.Details.SelectResourceCommand.Execute(null);
                        viewModel.ActiveViewType = PageViewType.TemporaryPermissions;
                        var grid = viewModel.TemporaryPermissions.PermissionGridItems;
                        // The offered permissions are joined with commas for the substring check
                        // made after Run.
                        offered = string.Join(",", grid.Select(x => x.Permission));
                        grid.First(x => x.Permission == UserPermissions.CanView).IsSelected = true;
                        viewModel.OkCommand.Execute(null);
                    };
                    // The default Create action opens the new permission's dialog, which
                    // run.Answer fills in and confirms with OK.
                    table.Actions.First(x => x.ActionType == UserActionType.Create && x.IsDefault).Execute(null);
                    // The table is refreshed so the new row is read back from the server before
                    // the assertion.
                    await table.RefreshAsync();
                    Assert.Contains(table.Items, x => x.RecipientId != 0 && x.ResourceId != 0 && !string.IsNullOrEmpty(x.Permissions));
                });
                Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            }
            finally
            {
                DialogUtils.DialogShowing -= pick;
            }

            // Contains on a string is a substring check against the comma-joined list.
            Assert.Contains("CanView", offered);
        }

        /// <summary>
        /// On the folders page a new folder takes a linked device on its linked resources page, saves, and lists the link
        /// again when its edit view opens.
        /// </summary>
        [Fact]
        public void AFoldersLinkedResourceReadsBack()
        {
            // Six hex characters of a new Guid make the title unique, so that First on the title
            // later finds this folder and no older one.
            var title = "Linked " + Guid.NewGuid().ToString("N").Substring(0, 6);
            int? reopened = null;
            EventHandler<DialogUtils.DialogShowingEventArgs> pick = (sender, e) =>
            {
                if ((e.Form as ViewDialogForm)?.ViewModel is SelectSingleResourceSelectorViewModel selector)
                {
                    // The first Device in the selector becomes the link.
                    selector.Current = selector.Items.First(x => x.Type == ResourceType.Device);
                    selector.OkCommand.Execute(null);
                    e.Cancel = true;
                }
            };
            DialogUtils.DialogShowing += pick;
            try
            {
                var failures = ConsoleDriver.Run(async run =>
                {
                    // The Folders page is opened directly, not through OpenPage: its page view
                    // model wraps the tree whose refresh and actions are used.
                    run.Main.ShowView(ViewType.Folders);
                    var folders = ((FoldersTreeViewModel2)run.Main.CurrentPageViewModel).FoldersTreeViewModel;
                    Assert.True(await Within(folders.RefreshAsync(), 20), "the folders could not be read");
                    run.Answer = form =>
                    {
                        var links = Links(form);
                        // CreateCommand opens the resource selector that pick answers, and
                        // ApplyCommand commits the link before the folder is saved.
                        links.TableViewModel.CreateCommand.Execute(null);
                        links.EditorViewModel.ApplyCommand.Execute(null);
                        Save(form, title);
                    };
                    folders.Actions.First(x => x.ActionType == UserActionType.Create && x.IsDefault).Execute(null);
                    await folders.RefreshAsync();
                    // The second answer replaces the first and handles the edit dialog that Edit
                    // opens below.
                    run.Answer = form =>
                    {
                        // This counts the links read back from the server. The test expects
                        // exactly one, and null if the dialog never opened.
                        reopened = Links(form).TableViewModel.Items.Count;
                        ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).CancelCommand.Execute(null);
                    };
                    Edit(folders, folders.Items.First(x => x.Title == title));
                });
                Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            }
            finally
            {
                DialogUtils.DialogShowing -= pick;
            }

            Assert.Equal(1, reopened);
        }

        /// <summary>
        /// In a new event schedule's list of intervals, an added interval once selected can be edited and removed: the
        /// list's Edit and Remove buttons follow the selection.
        /// </summary>
        [Fact]
        public void AnEventSchedulesIntervalCanBeEditedOnceSelected()
        {
            // These stay null if the dialog is never reached, and a null fails each of the final
            // asserts.
            bool? editBefore = null, editAfter = null, removeAfter = null;
            var failures = ConsoleDriver.Run(async run =>
            {
                var table = await OpenPage<EventSchedulesTableViewModel>(run, ViewType.EventSchedules);
                run.Answer = form =>
                {
                    ((IButtonControl)form.Controls.Find("_changeEditor", true)[0]).PerformClick();
                    // Controls are found by name through all nested children, and [0] throws if a
                    // name is missing.
                    var page = ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).PageViewModelInfos.Values
                        .Select(x => x.ViewModel).OfType<EventScheduleDetailViewModel>().First();
                    var edit = form.Controls.Find("_edit", true)[0];
                    // A single interval (0 to 3600) is added, and Edit's state is read before and
                    // after it is selected.
                    page.Items.Add(new EventScheduleItem { TimeFrom = 0, TimeTo = 3600 });
                    editBefore = edit.Enabled;
                    // Selecting every item selects just the interval added above.
                    page.ItemsViewModel.SetSelectedItems(page.ItemsViewModel.Items);
                    editAfter = edit.Enabled;
                    removeAfter = form.Controls.Find("_remove", true)[0].Enabled;
                    ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).CancelCommand.Execute(null);
                };
                // The default Create action opens the new schedule's dialog, where run.Answer
                // checks the buttons and cancels.
                table.Actions.First(x => x.ActionType == UserActionType.Create && x.IsDefault).Execute(null);
            });
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.False(editBefore, "Edit is enabled with no interval selected");
            Assert.True(editAfter, "Edit stays disabled with the interval selected");
            Assert.True(removeAfter, "Remove stays disabled with the interval selected");
        }

        /// <summary>
        /// A new event schedule interval that starts on a week day offers every week day as its end, Saturday too (the
        /// end list stopped at Friday).
        /// </summary>
        [Fact]
        public void AnEventSchedulesIntervalCanEndOnSaturday()
        {
            string ends = null;
            // Only the interval dialog has a _dayTo lookup. Its list is read on Shown, after the
            // form has loaded, and the form is then closed.
            EventHandler<DialogUtils.DialogShowingEventArgs> look = (sender, e) =>
            {
                var dayTo = e.Form.Controls.Find("_dayTo", true).OfType<Garvanex.Controls.UserControls.CscLookupEditBox>().FirstOrDefault();
                if (dayTo != null)
                {
                    e.Form.Shown += (s, a) =>
                    {
                        // The keys of the lookup's data source are joined with commas, in list
                        // order.
                        ends = string.Join(",", ((System.Collections.IEnumerable)dayTo.Edit.Properties.DataSource).Cast<Csc.Infrastructure.Utililities.ILookupEntry>().Select(x => x.Key));
                        e.Form.Close();
                    };
                }
            };
            DialogUtils.DialogShowing += look;
            try
            {
                var failures = ConsoleDriver.Run(async run =>
                {
                    var table = await OpenPage<EventSchedulesTableViewModel>(run, ViewType.EventSchedules);
                    // Clicking _add on the schedule dialog opens the interval dialog that look
                    // reads and closes.
                    run.Answer = form =>
                    {
                        ((IButtonControl)form.Controls.Find("_changeEditor", true)[0]).PerformClick();
                        ((IButtonControl)form.Controls.Find("_add", true)[0]).PerformClick();
                        ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).CancelCommand.Execute(null);
                    };
                    table.Actions.First(x => x.ActionType == UserActionType.Create && x.IsDefault).Execute(null);
                });
                Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            }
            finally
            {
                DialogUtils.DialogShowing -= look;
            }

            // Seven keys, 0 through 6, are expected, in order.
            Assert.Equal("0,1,2,3,4,5,6", ends);
        }

        /// <summary>
        /// A channel's motion detector page shows the channel's mode among those it offers, and a detector picked there
        /// shows its sensitivity.
        /// </summary>
        [Fact]
        public void AChannelsMotionDetectorPageOffersItsModeAndItsSettings()
        {
            bool? offered = null, sensitivity = null;
            var failures = ConsoleDriver.Run(async run =>
            {
                var table = await OpenPage<ChannelsTableViewModel>(run, ViewType.Channels);
                // Switching ActiveViewType to the motion detector page comes before that page's
                // view model is looked up.
                run.Answer = form =>
                {
                    var viewModel = (ICSObjectViewModel)((ViewDialogForm)form).ViewModel;
                    ((ICscObjectViewModel)viewModel).ActiveViewType = PageViewType.MotionDetector;
                    var page = viewModel.PageViewModelInfos.Values.Select(x => x.ViewModel).OfType<MotionDetectorDetailViewModel>().First();
                    // The Key is compared with the static Equals, since the mode is matched
                    // against a Key that is cast from object below.
                    offered = page.ApplicableModes.Any(x => Equals(x.Key, page.Mode));
                    // Index 1 needs at least two modes, and it throws otherwise.
                    page.Mode = (MotionDetectorModes)page.ApplicableModes[1].Key;
                    // Sensitivity is read after the mode is changed.
                    sensitivity = page.IsSensitivityApplicable;
                    viewModel.CancelCommand.Execute(null);
                };
                // The first channel in the table is edited.
                Edit(table, table.Items.First());
            });
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.True(offered, "the channel's motion detector mode is not among the page's modes");
            Assert.True(sensitivity, "the detector picked shows no sensitivity");
        }

        /// <summary>
        /// On a new user's resources page a permission ticked on a channel is saved, and the page shows it ticked when the
        /// user's detail view opens again.
        /// </summary>
        [Fact]
        public void AUsersPermissionOnAChannelReadsBack()
        {
            // A unique login, so the later lookup by Title finds this user only.
            var title = "perm" + Guid.NewGuid().ToString("N").Substring(0, 6);
            bool? reopened = null;
            var failures = ConsoleDriver.Run(async run =>
            {
                var table = await OpenPage<UsersTableViewModel>(run, ViewType.Users);
                run.Answer = form =>
                {
                    var page = Permissions(form);
                    // The first channel gets CanView ticked before the login is set and OK saves
                    // the user.
                    page.SelectedResource = page.Resources.First(x => x.Type == ResourceType.DeviceChannel);
                    page.PermissionGridItems.First(x => x.Permission == UserPermissions.CanView).IsSelected = true;
                    var viewModel = (ICSObjectViewModel)((ViewDialogForm)form).ViewModel;
                    // The login set here is the Title the table row is matched on after the
                    // refresh.
                    viewModel.PageViewModelInfos.Values.Select(x => x.ViewModel).OfType<UserDetailViewModel>().First().Login = title;
                    viewModel.OkCommand.Execute(null);
                };
                table.Actions.First(x => x.ActionType == UserActionType.Create && x.IsDefault).Execute(null);
                await table.RefreshAsync();
                run.Answer = form =>
                {
                    var page = Permissions(form);
                    // On reopening, only channels marked selected are considered, so First throws
                    // if no permission was saved.
                    page.SelectedResource = page.Resources.First(x => x.Type == ResourceType.DeviceChannel && page.GetIsSelected(x));
                    reopened = page.PermissionGridItems.First(x => x.Permission == UserPermissions.CanView).IsSelected;
                    ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).CancelCommand.Execute(null);
                };
                Edit(table, table.Items.First(x => x.Title == title));
            });
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.True(reopened, "the permission granted on the channel is not ticked again");
        }

        /// <summary>
        /// Switches the dialog to its resources page before looking that page up. Both of the user
        /// test's answers rely on this helper.
        /// </summary>
        private static UserResourcesViewModel Permissions(Form form)
        {
            var viewModel = (ICSObjectViewModel)((ViewDialogForm)form).ViewModel;
            ((ICscObjectViewModel)viewModel).ActiveViewType = PageViewType.UserResources;
            return viewModel.PageViewModelInfos.Values.Select(x => x.ViewModel).OfType<UserResourcesViewModel>().First();
        }

        /// <summary>
        /// Switches the dialog to its linked resources page and returns the relation view model
        /// behind it, with its table and editor.
        /// </summary>
        private static ResourceFolderRelationViewModel Links(Form form)
        {
            var viewModel = (ICSObjectViewModel)((ViewDialogForm)form).ViewModel;
            ((ICscObjectViewModel)viewModel).ActiveViewType = PageViewType.FolderLinkedResources;
            return viewModel.PageViewModelInfos.Values.Select(x => x.ViewModel).OfType<FolderResourceRelationPageViewModel>().First().RelationViewModel;
        }
    }
}
