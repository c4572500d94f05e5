/*
 * Opens the main view's menu dialogs and the devices page's bulk edit through ConsoleDriver and
 * edits them through their view models. It saves with OK and reads the result back from the
 * server's data, the shell settings or the dialog opened again. Open pairs a command with an
 * answer that looks at the dialog and then closes it or runs its OkCommand. Pump lets the UI
 * thread run the awaits of a command inside an answer, and AnswerNested answers prompts that open
 * while an answer is still running. Tests that change shared server data or settings set them
 * back.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Data.CyberSecurity;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.BulkEdit.Device;
using Garvanex.Shell.Views.MainView.About;
using Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration;
using Garvanex.Shell.Views.MainView.CloudConnector;
using Garvanex.Shell.Views.MainView.CyberSecurity;
using Garvanex.Shell.Views.MainView.Settings;
using Garvanex.Shell.Views.MainView.SystemUpgrade;
using Garvanex.Shell.Views.PasswordChange;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Devices;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;
using ShellSettings = Garvanex.Shell.Properties.Settings;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, the main view's menu and the devices page open these dialogs; what they save reads back.
    /// </summary>
    public class MainViewTests
    {
        [Fact]
        public void TheAboutSystemUpgradeAndCloudConnectorDialogsOpen()
        {
            object about = null, upgrade = null, cloud = null;
            Drive(run =>
            {
                // Each Open runs a command whose dialog is answered and closed before the next
                // command runs.
                Open(run, run.Main.AboutCommand, form => about = ViewModelOf(form));
                Open(run, run.Main.SystemUpgradeCommand, form => upgrade = Page<BaseFileLocationsPageViewModel>(form));
                Open(run, run.Main.CloudConnectorCommand, form => cloud = Page<LocalServerSettingsPageViewModel>(form));
            });
            Assert.True(about is AboutViewModel && upgrade != null && cloud != null, "about, system upgrade or cloud connector did not open");
        }

        // The cyber security dialog lists the rules of its level; a level chosen there is saved in the server's policies.
        [Fact]
        public void ACyberSecurityLevelSavedReadsBackFromTheServer()
        {
            int rules = 0;
            CyberSecuritySettings readBack = null;
            Drive(run =>
            {
                Open(run, run.Main.CyberSecurityCommand, form =>
                {
                    // Sets Medium, counts the rules listed for it that have an Item, and confirms
                    // with OK so the level is saved.
                    Tree(form).CyberSecurityLevel = CyberSecurityLevel.Medium;
                    rules = Tree(form).CyberSecurityItems.Count(x => x.Item != null);
                }, ok: true);
                // Reloads the policies from the server so the read back reflects the save rather
                // than the cache.
                Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.Policies });
                readBack = Globals.CurrentSession.DataReader.GetCache<Policies>(default(DatabaseType)).Values.FirstOrDefault()?.GetCyberSecuritySettings();
                // Sets the level back to None and saves, as the server is shared with other tests.
                Open(run, run.Main.CyberSecurityCommand, form => Tree(form).CyberSecurityLevel = CyberSecurityLevel.None, ok: true);
            });
            Assert.True(rules > 0, "the cyber security dialog lists no rule");
            Assert.Equal(CyberSecurityLevel.Medium, readBack?.Level);
        }

        // Each level's rules find their issues in the server's settings: the seed's policies ask no password length, which Low's rule wants at 6.
        [Fact]
        public void TheCyberSecurityDialogCountsTheIssuesOfTheLevelShown()
        {
            int issues = -1;
            Drive(run => Open(run, run.Main.CyberSecurityCommand, form =>
            {
                Tree(form).CyberSecurityLevel = CyberSecurityLevel.Low;
                // Waits until some rule has computed its warnings, which happens only while the UI
                // thread runs.
                Pump(() => Tree(form).CyberSecurityItems.Any(x => x.CyberSecurityWarnings != null));
                // Single throws unless exactly one listed rule is the minimum password length
                // rule.
                issues = Tree(form).CyberSecurityItems.Single(x => x.Item?.CyberSecurityId == CyberSecurityId.MinPasswordLength).ProblemCount;
            }));
            Assert.Equal(1, issues);
        }

        // The cloud connector's Cloud URL is the server's, so its connection settings save as they are edited.
        [Fact]
        public void ACloudConnectorConnectionSavedReadsBackFromTheServer()
        {
            int before = 0, readBack = 0;
            // Reads VmsPortPublic of the connection whose ResourceId is
            // BuiltInResources.CenralServerId, straight from the data manager.
            int PublicPort() => Globals.CurrentSession.DataManager.Do(x => x.GetObjects<Connection>().First(c => c.ResourceId == BuiltInResources.CenralServerId).VmsPortPublic);
            void SetPort(ConsoleRun run, int port) => Open(run, run.Main.CloudConnectorCommand, form =>
            {
                var page = Page<ConnectionSettingsPageViewModel>(form);
                // Edits only once the page has loaded and its parent holds a Cloud URL; Pump gives
                // up after ten seconds.
                Pump(() => !page.IsLoading && page.Parent.CloudUrl != null);
                page.PublicVmsPort = port;
            }, ok: true);
            Drive(run =>
            {
                before = PublicPort();
                SetPort(run, before + 1);
                readBack = PublicPort();
                // Restores the original port.
                SetPort(run, before);
            });
            Assert.Equal(before + 1, readBack);
        }

        [Fact]
        public void ARefreshIntervalSavedInTheSettingsReadsBack()
        {
            int before = 0, saved = 0, shownAgain = 0;
            Drive(run =>
            {
                before = ShellSettings.Default.AutoRefreshInterval;
                // The page shows the interval in seconds while the setting stores milliseconds.
                // With 30000 stored, the page is set to 37; the setting must then read 37000 and
                // the reopened page 37.
                Open(run, run.Main.SettingsCommand, form => Page<MonitoringSettingsPageViewModel>(form).AutoRefreshInterval = before / 1000 + 7, ok: true);
                saved = ShellSettings.Default.AutoRefreshInterval;
                Open(run, run.Main.SettingsCommand, form => shownAgain = Page<MonitoringSettingsPageViewModel>(form).AutoRefreshInterval);
                // Restores and saves the original interval.
                ShellSettings.Default.AutoRefreshInterval = before;
                ShellSettings.Default.Save();
            });
            Assert.Equal(((before / 1000 + 7) * 1000, before / 1000 + 7), (saved, shownAgain));
        }

        [Fact]
        public void AnAutomatedBackupSavedReadsBackFromTheServer()
        {
            // The typed null gives readBack its type in the deconstruction.
            var (readBack, shownAgain, canApply) = ((AutoBackupConfigurationData)null, 0, false);
            Drive(run =>
            {
                Open(run, run.Main.AutomatedBackupConfigurationCommand, form =>
                {
                    var page = Page<AutomatedBackupConfigurationPageViewModel>(form);
                    page.BackupState = true;
                    page.HistoryDepth = 21;
                    page.Directory = @"C:\Backup";
                    // Read before OK, to check that the edits enabled Apply.
                    canApply = ((MultiPageDialogViewModel)ViewModelOf(form)).ApplyCommand.CanExecute(null);
                }, ok: true);
                readBack = Globals.CurrentSession.DataManager.Do(x => x.GetAutoBackupConfiguration());
                Open(run, run.Main.AutomatedBackupConfigurationCommand, form => shownAgain = Page<AutomatedBackupConfigurationPageViewModel>(form).HistoryDepth);
            });
            Assert.True(canApply, "Apply stays disabled after an edit");
            Assert.Equal(21, readBack?.HistoryDepth);
            // Interval must be nonzero in the saved configuration, though the page did not set it.
            Assert.NotEqual(0, readBack.Interval);
            Assert.Equal(21, shownAgain);
        }

        // The password changed from the menu is what the next login needs; changed back the same way.
        [Fact]
        public void AChangedPasswordIsWhatTheNextLoginNeeds()
        {
            // Each starts at the opposite of its expected code, so the assertion fails if the
            // logins never ran.
            ServerErrorCode withNew = ServerErrorCode.NotConfigured, withOld = ServerErrorCode.Succeeded;
            RunConsole(async run =>
            {
                var connection = Globals.CurrentSession.Connection;
                async Task Change(string old, string password)
                {
                    run.Answer = form =>
                    {
                        var viewModel = (ChangePasswordDialogViewModel)ViewModelOf(form);
                        viewModel.OldPassword = old;
                        viewModel.NewPassword1 = viewModel.NewPassword2 = password;
                        viewModel.OkCommand.Execute(null);
                        // Pumps until the dialog has a DialogResult, so the answer does not return
                        // before OK's command has finished its awaits.
                        Pump(() => form.DialogResult != DialogResult.None);
                    };
                    run.Main.ChangePasswordCommand.Execute(null);
                    // Waits on a pool thread up to ten seconds for the session's stored password
                    // to change, then for the connection to be authorized again, before the next
                    // step logs in.
                    await Task.Run(() => System.Threading.SpinWait.SpinUntil(() => connection.Password == password, 10000));
                    await connection.WaitConnectionStateAsync(Csc.Data.ConnectionState.Authorized);
                }

                await Change(string.Empty, "Secret-1");
                // A separate client logs in twice: the old empty password must be denied and the
                // new one accepted.
                ServerClient.Connect("localhost", out var client);
                withOld = client.Login("admin", string.Empty, null, out _);
                withNew = client.Login("admin", "Secret-1", null, out _);
                client.Close();
                // Changes the password back to empty for the other tests.
                await Change("Secret-1", string.Empty);
            });
            Assert.Equal((ServerErrorCode.Succeeded, ServerErrorCode.AccessDenied), (withNew, withOld));
        }

        [Fact]
        public void ABulkEditOfTwoDevicesSavesToBoth()
        {
            // Makes a fresh name from six hex digits of a new Guid, so the read back cannot match
            // an older value.
            string name = "bulk" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string[] readBack = null;
            RunConsole(async run =>
            {
                var table = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                var rows = table.Items.Where(x => x.ItemType == ResourceType.Device).OrderBy(x => x.Id).Take(2).ToList(); // the seed's, which have a network page
                run.Answer = form =>
                {
                    var dialog = (DevicesDialogViewModel)ViewModelOf(form);
                    dialog.DeviceViewModel.NetworkPageDetailViewModel.Username = name;
                    // Answers the prompts that OK raises with Yes until the block ends.
                    using (AnswerNested(DialogResult.Yes))
                    {
                        dialog.OkCommand.Execute(null);
                    }
                };
                table.SetSelectedItems(rows);
                table.Actions.First(x => x.ActionType == UserActionType.Edit).Execute(null);
                // Reloads devices from the server so the cached usernames are the saved ones.
                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.Device });
                readBack = rows.Select(x => Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Device>(x.Id)?.Username).ToArray();
            });
            Assert.Equal(new[] { name, name }, readBack);
        }

        private static CyberSecurityTreeViewModel Tree(Form form) => ((CyberSecuritySetupViewModel)ViewModelOf(form)).TreeViewModel;

        // Runs the main view's command; look sees the dialog it opens, which then closes (with OK when ok).
        private static void Open(ConsoleRun run, ICommand command, Action<Form> look, bool ok = false)
        {
            // The answer lets look act, then runs OkCommand, found by reflection, when ok is set,
            // and otherwise closes the form. A view model with no OkCommand property makes
            // GetProperty return null, and the call then throws.
            run.Answer = form =>
            {
                look(form);
                (ok ? () => ((ICommand)ViewModelOf(form).GetType().GetProperty("OkCommand").GetValue(ViewModelOf(form))).Execute(null) : (System.Action)form.Close)();
            };
            command.Execute(null);
        }

        // Answers the dialogs that open inside an answer (where the driver's timer waits) until disposed.
        private static IDisposable AnswerNested(DialogResult result)
        {
            // Forms open now are left alone; only forms opened later are answered.
            var before = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 100, Enabled = true };
            // Every 100 ms each new visible form gets result as its DialogResult, which ends a
            // modal form's ShowDialog.
            timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(x => x.Visible && !before.Contains(x)).ToList().ForEach(x => x.DialogResult = result);
            // The Timer itself is returned, so disposing it stops the answering.
            return timer;
        }

        // Lets the UI thread run (the awaits of a command) until done, for at most ten seconds.
        private static void Pump(Func<bool> done) => System.Threading.SpinWait.SpinUntil(() => { Application.DoEvents(); return done(); }, 10000);

        private static object ViewModelOf(Form form) => (form as ViewDialogForm)?.ViewModel;

        /// <summary>
        /// Returns the first page of type T in a multi-page dialog; First throws if there is none,
        /// and the cast throws on other dialogs.
        /// </summary>
        private static T Page<T>(Form form) => ((MultiPageDialogViewModel)ViewModelOf(form)).MultiPageViewModel.Pages.OfType<T>().First();

        /// <summary>
        /// Adapts a synchronous drive to RunConsole.
        /// </summary>
        private static void Drive(Action<ConsoleRun> drive) => RunConsole(run => { drive(run); return Task.CompletedTask; });

        private static void RunConsole(Func<ConsoleRun, Task> drive)
        {
            var failures = ConsoleDriver.Run(drive);
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }
    }
}
