/*
 * These tests drive the console's wizards through the ConsoleDriver's Run, whose body opens pages
 * and actions and returns the errors seen, which must be empty. A form that opens modally is
 * handed to run.Answer, which fills it in and closes it. Dialogs that open while an answer is
 * still running are caught by Nested, whose WinForms timer polls the open forms and answers each
 * new modal one in turn. Until pumps the message loop while a condition is awaited, and All and
 * Views walk a form's control tree to reach controls and their view models. Results are read back
 * from the session's data cache, or through a separate ServerClient login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Devices;
using Garvanex.Shell.Views.TableViews.Configuration.Servers;
using Garvanex.Shell.Views.TableViews.EventsActions.EventActionRules;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.FindDevices;
using Garvanex.Shell.Views.Wizards.EventActionRules;
using Garvanex.Shell.Views.Wizards.InitialSetup;
using Garvanex.Shell.Views.Wizards.InitialSetup.Users;
using Garvanex.Shell.Views.Wizards.MultipleDevices;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.AddDevices;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.DeviceParameters;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;
using Texts = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, the wizards open from where the console offers them (the devices, servers and rules pages'
    /// actions, the quick setup of the console's start) and run through; what they make reaches the server stand-in.
    /// </summary>
    public class WizardsTests
    {
        // Each wizard opens from its page's action or the start's quick setup; the device discovery finds nothing and ends;
        // the quick setup runs through its steps.
        [Fact]
        public void EachWizardOpensFromItsPlace()
        {
            var opened = new List<string>();
            // The random six-character suffix gives each run a login that no earlier run on the
            // same server has taken.
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6), user = null;
            Assert.Empty(Run(async run =>
            {
                // The devices page must have a selected device, or the copy-device action would
                // have nothing to copy.
                var devices = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                devices.SetSelectedItems(new[] { devices.Items.First(x => x.ItemType == ResourceType.Device) });
                foreach (var action in new[] { Action(devices, Texts.DevicesTableViewModel_Actions_CreateMultipleIpDevices_Text), Action(devices, Texts.DevicesTableViewModel_Actions_CreateCopyDevice_Text), Action(devices, Texts.DevicesTableViewModel_Actions_DeviceAutodiscovery_Text),
                    Action(await OpenPage<ServersTableViewModel>(run, ViewType.Servers), Texts.ServersTableViewModel_Actions_PerformServerSearch), Action(await OpenPage<EventActionRulesTableViewModel>(run, ViewType.EventActionRules), Texts.EventActionRulesTableViewModel_Action_OpenConfigurator) })
                {
                    // The count before the action lets the wait below tell when this action's form
                    // has been recorded.
                    var count = opened.Count;
                    run.Answer = form =>
                    {
                        // The first view found in the form names the wizard that opened, for
                        // example "MultipleDeviceView".
                        opened.Add(Views(form).First().GetType().Name);
                        if (!(Views(form).First().ViewModel is FindDevicesViewModel search))
                        {
                            form.Close();
                            return;
                        }

                        // The device discovery searches an address range, chosen with its radio button (the stand-in
                        // contacts nothing), and ends.
                        All(form).OfType<RadioButton>().Single(x => x.Name == "_isScanIpRange").PerformClick();
                        // Setting both ends to the same address makes the range a single address.
                        search.FromIp = search.ToIp = "192.0.2.1";
                        // The answer is replaced before OK is executed, so the discovery dialog
                        // that the search opens gets this inner handler and not the outer one.
                        run.Answer = dialog =>
                        {
                            var discovery = ViewModel<DeviceAutoDiscoveryViewModel>(dialog);
                            // Until returns false if the search is still running after 40 s, and
                            // the entry then reads -1. The "range, " prefix appears only if the
                            // radio click left the range scan on and the adapter scan off.
                            opened.Add((search.IsScanIpRange && !search.IsScanNetworkAdapter ? "range, found " : "found ") + (Until(() => !discovery.IsSearching) ? discovery.FoundDevices.Count : -1));
                            discovery.CancelCommand.Execute(null);
                        };
                        search.OkCommand.Execute(null);
                    };
                    action.Execute(null);
                    // The discovery adds "FindDevicesView" first and its result second, so the
                    // wait continues until an entry other than that name arrives.
                    Until(() => opened.Count > count && opened.Last() != "FindDevicesView");
                }

                // This answer is set only after the loop, so it handles the quick setup wizard
                // that the menu item opens.
                run.Answer = form =>
                {
                    var wizard = ViewModel<WizardViewModel>(form);
                    opened.Add(Views(form).First().GetType().Name);
                    // Steps 1, 2 and 4: their dialogs cancelled, the steps skipped (Yes); step 3: no user groups, a user made.
                    Action<Form> skip = dialog => { if (dialog is ViewDialogForm) dialog.Close(); else dialog.DialogResult = DialogResult.Yes; };
                    // Nested answers dialogs in the order they open. Steps 1 and 2 each take two
                    // skips (the dialog closed, then Yes). Step 3 answers No to the group prompt
                    // and then gets the users handler. Every later dialog reuses the last answer.
                    Nested(() => wizard.Steps.ToList().ForEach(step =>
                    {
                        wizard.ExecuteNextStepCommand.Execute(null);
                        // The state is read after each step runs. That yields "Skipped",
                        // "Skipped", "Completed" and "Skipped", with the users row count recorded
                        // inside step 3.
                        opened.Add(step.State.ToString());
                    }), skip, skip, skip, skip, dialog => dialog.DialogResult = DialogResult.No, dialog =>
                    {
                        var users = ViewModel<UserWizardDialogViewModel>(dialog);
                        var editor = users.MultiPageViewModel.Pages.OfType<UserDetailPageViewModel>().Single().EditorViewModel;
                        editor.Login = login;
                        editor.Password = editor.Password2 = "Secret-123";
                        editor.ApplyCommand.Execute(null);
                        // The user made is listed in the dialog's table of users.
                        Application.DoEvents();
                        // DoEvents lets the grid bind the new user before its rows are counted.
                        // One row means only the user just made is listed.
                        opened.Add("users listed " + All(dialog).OfType<UserTableView>().Single().Controls.OfType<DevExpress.XtraGrid.GridControl>().Single().InnerGrid.Rows.Count);
                        users.OkCommand.Execute(null);
                    }, skip);
                    wizard.ExitCommand.Execute(null);
                };
                // The seed's server is the central server: the main view's menu item opens the wizard.
                All(Application.OpenForms.OfType<MainFormView>().Single()).OfType<MenuStrip>().Single()
                    .Items.Cast<ToolStripItem>().Single(x => x.Text == Texts.MainView_Setup_Wizard_Caption).PerformClick();
                // The user cache is refreshed first, so a user saved by the wizard is visible to
                // the lookup by title.
                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.User });
                user = Globals.CurrentSession.DataReader.GetCache<User>().Values.FirstOrDefault(x => x.Title == login)?.Title;
            }));

            // The five actions record in the order they are listed. The discovery adds two
            // entries, and the quick setup adds its view name, the step states and the user count.
            Assert.Equal(new[] { "MultipleDeviceView", "CopyMultipleDeviceView", "FindDevicesView", "range, found 0", "ServerAutoDiscoveryView", "EventsActionRulesConfiguratorView", "WizardView", "Skipped", "Skipped", "users listed 1", "Completed", "Skipped" }, opened);
            Assert.Equal(login, user);
        }

        // In the quick setup's users step, a user made and then given "set password" with both fields left blank is
        // not applied: the user logs in with the password it was made with, not with an empty one.
        [Fact]
        public void AUserReopenedWithABlankPasswordKeepsItsOwn()
        {
            string login = "user" + Guid.NewGuid().ToString("N").Substring(0, 6);
            ServerErrorCode[] logins = null;
            Assert.Empty(Run(run =>
            {
                run.Answer = form =>
                {
                    var wizard = ViewModel<WizardViewModel>(form);
                    Action<Form> skip = dialog => { if (dialog is ViewDialogForm) dialog.Close(); else dialog.DialogResult = DialogResult.Yes; };
                    // Take(3) runs only up to the users step. The answers match the first test:
                    // four skips for steps 1 and 2, No, then the users dialog.
                    Nested(() => wizard.Steps.Take(3).ToList().ForEach(step => wizard.ExecuteNextStepCommand.Execute(null)), skip, skip, skip, skip, dialog => dialog.DialogResult = DialogResult.No, dialog =>
                    {
                        var users = ViewModel<UserWizardDialogViewModel>(dialog);
                        var editor = users.MultiPageViewModel.Pages.OfType<UserDetailPageViewModel>().Single().EditorViewModel;
                        editor.Login = login;
                        // The user is enabled so that the later login can succeed.
                        editor.IsEnabled = true;
                        editor.Password = editor.Password2 = "Secret-123";
                        editor.ApplyCommand.Execute(null);
                        // After the first apply saves the password, "set password" is turned on
                        // with Password2 emptied and applied again. The stored password has to
                        // survive this second apply.
                        editor.IsSetPassword = true;
                        editor.Password2 = string.Empty;
                        editor.ApplyCommand.Execute(null);
                        users.OkCommand.Execute(null);
                    });
                    wizard.ExitCommand.Execute(null);
                };
                All(Application.OpenForms.OfType<MainFormView>().Single()).OfType<MenuStrip>().Single()
                    .Items.Cast<ToolStripItem>().Single(x => x.Text == Texts.MainView_Setup_Wizard_Caption).PerformClick();
                // A separate client connects to the local server, so the check goes through a real
                // login and not through the console's session.
                ServerClient.Connect("localhost", out var client);
                // The first login uses the password the user was made with. The second uses an
                // empty one, which the assertion below requires to be denied.
                logins = new[] { client.Login(login, "Secret-123", null, out _), client.Login(login, string.Empty, null, out _) };
                client.Close();
                return System.Threading.Tasks.Task.CompletedTask;
            }));

            Assert.Equal(new[] { ServerErrorCode.Succeeded, ServerErrorCode.AccessDenied }, logins);
        }

        // In the rules page's configurator an event with no rule, an action, a pause and a new condition make a rule.
        [Fact]
        public void ARuleMadeInTheConfiguratorReadsBack()
        {
            EventActionRule made = null, readBack = null;
            string condition = "Condition " + Guid.NewGuid().ToString("N").Substring(0, 6), conditionTitle = null;
            Assert.Empty(Run(async run =>
            {
                var rules = await OpenPage<EventActionRulesTableViewModel>(run, ViewType.EventActionRules);
                run.Answer = form =>
                {
                    var configurator = ViewModel<EventsActionRulesConfiguratorViewModel>(form);
                    // The events that already have a rule are collected, so the new rule is made
                    // for an event that has none.
                    var ruled = configurator.RulesViewModel.Items.Select(x => x.Rule.EventId).ToList();
                    // The event is picked in the events grid, as a user clicks its row.
                    var events = All(form).OfType<EventsView>().Single().Controls.OfType<DevExpress.XtraGrid.GridControl>().Single();
                    var view = (DevExpress.XtraGrid.Views.Base.ColumnView)events.MainView;
                    // The item's index becomes a grid row handle and then a visible index, because
                    // the grid may show rows in a different order than Items.
                    var row = view.GetVisibleIndex(view.GetRowHandle(configurator.EventsViewModel.Items.IndexOf(configurator.EventsViewModel.Items.First(x => !ruled.Contains(x.Item.Id)))));
                    // Making the first visible cell current selects the row the way a click would.
                    events.InnerGrid.CurrentCell = events.InnerGrid.Rows[row].Cells.Cast<DataGridViewCell>().First(x => x.Visible);
                    configurator.AddEventCommand.Execute(null);
                    configurator.ActionsViewModel.SetSelectedItems(configurator.ActionsViewModel.Items.Take(1).ToList());
                    configurator.AddActionCommand.Execute(null);
                    // The rule just added is the selected one, and it is kept so the read-back can
                    // be matched against it.
                    made = configurator.RulesViewModel.GetSelectedItems().Single().Rule;
                    Nested(() => configurator.RulesViewModel.SetTimerCommand.Execute(null), dialog =>
                    {
                        var timer = ViewModel<PauseTimerViewModel>(dialog);
                        timer.Delay = TimeSpan.FromSeconds(5);
                        timer.OkCommand.Execute(null);
                    });
                    // The first dialog is the resource selector, where the Create action opens the
                    // new-condition dialog. The second answer saves that dialog with the generated
                    // condition title.
                    Nested(() => configurator.RulesViewModel.SetConditionCommand.Execute(null), dialog => ViewModel<SelectSingleResourceSelectorViewModel>(dialog).Actions.First(x => x.ActionType == UserActionType.Create).Execute(null), dialog => Save(dialog, condition));
                    configurator.OkCommand.Execute(null);
                };
                Action(rules, Texts.EventActionRulesTableViewModel_Action_OpenConfigurator).Execute(null);
                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.EventActionRule, CSObjectTypes.EventCondition });
                // The rule is found again by its event and action ids once the rule and condition
                // caches are refreshed.
                readBack = Globals.CurrentSession.DataReader.GetCache<EventActionRule>().Values.FirstOrDefault(x => x.EventId == made?.EventId && x.ActionId == made.ActionId);
                conditionTitle = Globals.CurrentSession.DataReader.GetCachedItem<Resource>(readBack?.ConditionId ?? 0)?.Title;
            }));

            // The pause was set as 5 s, and it reads back as 5000 in PauseTimeMs.
            Assert.Equal(new int?[] { made.EventId, made.ActionId, made.ServerId, 5000 }, new[] { readBack?.EventId, readBack?.ActionId, readBack?.ServerId, readBack?.PauseTimeMs });
            Assert.Equal(condition, conditionTitle);
        }

        // The multiple devices wizard, driven to its end, saves the devices it added with their channels; the index of
        // their titles rises past the titles taken, also those of the devices and channels added at once.
        [Fact]
        public void DevicesAddedInTheMultipleDevicesWizardReadBack()
        {
            List<string> added = null, readBack = null;
            Assert.Empty(Run(async run =>
            {
                var devices = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                run.Answer = form =>
                {
                    var wizard = ViewModel<MultipleDeviceViewModel>(form);
                    var page = wizard.ViewModelMap.Values.OfType<AddDevicesViewModel>().Single();
                    // The first model with the Network capability is picked, so the added devices
                    // are network devices.
                    page.SelectedModel = page.Models.First(x => x.Capabilities.HasFlag(DeviceModelCapabilities.Network));
                    page.Amount = 2;
                    page.AddCommand.Execute(null);
                    // The titles of devices and channels are taken before OK, while the wizard
                    // still holds them.
                    added = wizard.Devices.Select(x => x.Title).Concat(wizard.Channels.Select(x => x.Title)).ToList();
                    wizard.OkCommand.Execute(null);
                };
                Action(devices, Texts.DevicesTableViewModel_Actions_CreateMultipleIpDevices_Text).Execute(null);
                // The wait holds the body until the answer has run, because the wizard's form is
                // handled asynchronously.
                Until(() => added != null);
                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.Device, CSObjectTypes.DeviceChannel });
                // Only the cached titles that match the added ones are kept, so other resources on
                // the server do not affect the comparison.
                readBack = Globals.CurrentSession.DataReader.GetCache<Resource>().Values.Select(x => x.Title).Intersect(added ?? new List<string>()).ToList();
            }));

            // Two devices plus at least one channel make more than two titles.
            Assert.True(added?.Count > 2, "the wizard added no devices");
            Assert.Equal(added.OrderBy(x => x), readBack.OrderBy(x => x));
        }

        // A host given to two devices of the multiple devices wizard is applied to both (counted up) once its confirmation's Yes is clicked
        // (Yes stands beside No within the confirmation).
        [Fact]
        public void AHostAppliedToSeveralDevicesReachesEach()
        {
            List<string> hosts = null, offenders = null;
            Assert.Empty(Run(async run =>
            {
                var devices = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                run.Answer = form =>
                {
                    var wizard = ViewModel<MultipleDeviceViewModel>(form);
                    var add = wizard.ViewModelMap.Values.OfType<AddDevicesViewModel>().Single();
                    add.SelectedModel = add.Models.First(x => x.Capabilities.HasFlag(DeviceModelCapabilities.Network));
                    add.Amount = 2;
                    add.AddCommand.Execute(null);
                    // Both devices are selected, so the host is applied to each of them.
                    wizard.DevicesGridViewModel.SetSelectedItems(wizard.DevicesGridViewModel.Items);
                    var parameters = wizard.ViewModelMap.Values.OfType<DeviceParametersViewModel>().Single();
                    parameters.HostProperty.Value = "10.1.2.3";
                    Nested(() => parameters.ApplyCommand.Execute(null), confirmation =>
                    {
                        // The confirmation is checked through LayoutTests.Offenders, and the
                        // assertion below requires the result to be empty.
                        offenders = LayoutTests.Offenders(confirmation);
                        All(confirmation).OfType<Button>().Single(x => x.Text == "Yes").PerformClick();
                    });
                    hosts = wizard.DevicesGridViewModel.Items.Select(x => x.Host).ToList();
                    wizard.OkCommand.Execute(null);
                };
                Action(devices, Texts.DevicesTableViewModel_Actions_CreateMultipleIpDevices_Text).Execute(null);
                Until(() => hosts != null);
            }));

            Assert.Empty(offenders);
            Assert.Equal(new[] { "10.1.2.3", "10.1.2.4" }, hosts);
        }

        // In the device discovery's search, Tab goes from the server through the scan choices and the fields to the
        // buttons, as they stand (the address range's fields are off while the adapters are scanned).
        [Fact]
        public void TheDeviceSearchsTabGoesThroughItsFieldsAsTheyStand()
        {
            var order = new List<string>();
            Assert.Empty(Run(async run =>
            {
                var devices = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                run.Answer = form =>
                {
                    // Focus starts on the server field, the first name expected.
                    All(form).First(x => x.Name == "_server").Focus();
                    // Eleven Tab presses match the eleven names expected.
                    for (var i = 0; i < 11; i++)
                    {
                        var focused = All(form).First(x => x.Focused);
                        order.Add(focused.Name);
                        // A Tab key message is built on the focused control's handle and passed
                        // through PreProcessMessage, so the form's own Tab handling moves the
                        // focus.
                        var tab = Message.Create(focused.Handle, 0x100, (IntPtr)Keys.Tab, IntPtr.Zero);
                        focused.PreProcessMessage(ref tab);
                        // DoEvents lets the focus change take effect before the next focused
                        // control is looked up.
                        Application.DoEvents();
                    }

                    form.Close();
                };
                Action(devices, Texts.DevicesTableViewModel_Actions_DeviceAutodiscovery_Text).Execute(null);
                Until(() => order.Count > 0);
            }));

            // The range's address fields are absent from the order because the adapter scan is
            // chosen, which leaves them off.
            Assert.Equal(new[] { "_server", "_changeServer", "_isScanNetworkAdapter", "_networkAdapters", "_isScanIpRange", "_isScanAttachedDevicesOnly", "_credentials", "_ports", "_resetButton", "_okButton", "_cancelButton" }, order);
        }

        /// <summary>
        /// The first action with matching text is returned, and First throws if the table offers
        /// none.
        /// </summary>
        private static UserAction Action<T>(BaseTableViewModel<T> table, string text) where T : class, ITableItem => table.Actions.First(x => x.Text == text);

        // Lets the console run until done (at most 40 s); false when it is not.
        private static bool Until(Func<bool> done)
        {
            var started = DateTime.Now;
            // The loop pumps messages and sleeps 20 ms between checks, so the console keeps
            // running while the test waits.
            for (; !done() && DateTime.Now - started < TimeSpan.FromSeconds(40); System.Threading.Thread.Sleep(20)) Application.DoEvents();
            // The final check makes a condition that became true on the last pass still count as
            // done.
            return done();
        }

        // Runs body (inside an answer, where the driver's timer waits) and answers the dialogs it opens, in turn.
        private static void Nested(System.Action body, params Action<Form>[] answers)
        {
            // Forms open before the body starts are marked as handled, so only dialogs that the
            // body opens get answers. HashSet.Add returns false for a form already seen, so each
            // dialog is answered only once.
            var handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var next = 0;
            // The timer ticks inside the modal loops that body enters, every 200 ms. It is
            // disposed when body returns.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.Modal && handled.Add(x)).ToList()
                    .ForEach(x => answers[Math.Min(next++, answers.Length - 1)](x));
                timer.Start();
                body();
            }
        }

        /// <summary>
        /// The first view model of type T is returned, searching the form's views depth-first.
        /// </summary>
        private static T ViewModel<T>(Form form) => Views(form).Select(x => x.ViewModel).OfType<T>().First();

        /// <summary>
        /// Descendants are listed depth-first with each parent before its children; the control
        /// itself is not included.
        /// </summary>
        private static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// ViewWrapper controls are not returned themselves, but the views inside them are still
        /// searched.
        /// </summary>
        private static IEnumerable<IView> Views(Control control) =>
            control.Controls.Cast<Control>().SelectMany(x => (x is IView view && !(x is Csc.Views.ViewWrapper) ? new[] { view } : new IView[0]).Concat(Views(x)));
    }
}
