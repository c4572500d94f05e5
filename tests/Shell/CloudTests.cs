using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.Login;
using Garvanex.Shell.Views.MainView.CloudConnector;
using Xunit;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// The cloud connector's Local server page registers the server with the cloud and unregisters it again; a server
    /// registered there is listed for its client token by the login's cloud connection and reached through it.
    /// </summary>
    public class CloudTests
    {
        // Register server (Microsoft, OK) stores the issued key pair in the server's policies and shows the client
        // token; Un register server (Yes) clears the key again.
        [Fact]
        public void RegisterServerStoresItsKeysInThePoliciesAndUnregisterClearsThem()
        {
            string registeredKey = null, token = null, clearedKey = "not read";
            string ApiKey()
            {
                Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.Policies });
                return Globals.CurrentSession.DataReader.GetCache<Policies>(default(DatabaseType)).Values.FirstOrDefault()?.GetCloudServiceConfiguration()?.ApiKey;
            }

            var failures = ConsoleDriver.Run(run =>
            {
                OnLocalServerPage(run, page =>
                {
                    // A registration that an earlier test of this process left goes first.
                    if (page.IsServerRegistered)
                    {
                        page.UnRegisterServerCommand.Execute(null);
                        Pump(() => page.RegisterServerCommand.CanExecute(null));
                    }

                    page.RegisterServerCommand.Execute(null);
                    Pump(() => page.ClientToken != null && page.UnRegisterServerCommand.CanExecute(null));
                    (registeredKey, token) = (ApiKey(), page.ClientToken);
                    page.UnRegisterServerCommand.Execute(null);
                    Pump(() => page.RegisterServerCommand.CanExecute(null));
                    clearedKey = ApiKey();
                });
                return Task.CompletedTask;
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.False(string.IsNullOrEmpty(registeredKey), "no cloud service key in the policies after Register server");
            Assert.False(string.IsNullOrEmpty(token), "no client token shown after Register server");
            Assert.True(string.IsNullOrEmpty(clearedKey), "the cloud service key stays in the policies after Un register server");
        }

        // Register server gives the client token; the cloud connection's token selector takes it, its server selector
        // lists the server, and a login on the connection picked opens an admin session on it. Once Un register
        // server has removed the registration, the same connection no longer reaches the server.
        [Fact]
        public void ACloudConnectionListsAndReachesTheRegisteredServer()
        {
            string serverId = null;
            string[] listed = null;
            var (reached, reachedUnregistered) = (false, true);
            ConnectionData picked = null;
            var failures = ConsoleDriver.Run(async run =>
            {
                serverId = Globals.CurrentSession.DataReader.GetCachedItem<Server>(SystemId.BuiltInCentralServerId, DatabaseType.Auxiliary).Key;
                string token = null;
                OnLocalServerPage(run, page =>
                {
                    (page.IsServerRegistered ? page.ViewDefaultTokenCommand : page.RegisterServerCommand).Execute(null);
                    Pump(() => page.ClientToken != null);
                    token = page.ClientToken;
                });
                run.Answer = form =>
                {
                    run.Answer = servers =>
                    {
                        var selector = (SingleItemSelectorViewModel<RegisteredServer>)((ViewDialogForm)servers).ViewModel;
                        listed = selector.Items.Select(x => x.ServerName + " " + x.StatusMessage).ToArray();
                        selector.Current = selector.Items.FirstOrDefault(x => x.ServerId?.ToString() == serverId);
                        selector.OkCommand.Execute(null);
                    };
                    ((CloudTokenSelectorViewModel)((ViewDialogForm)form).ViewModel).TokenText = token;
                    Pump(() => form.DialogResult != DialogResult.None);
                };
                var connection = new CloudConnectionViewModel();
                Assert.True(await connection.SelectCloudServerAsync(), "no cloud server was picked");
                picked = connection.ConnectionData;
                reached = await Reaches(picked);
                OnLocalServerPage(run, page =>
                {
                    page.UnRegisterServerCommand.Execute(null);
                    Pump(() => page.RegisterServerCommand.CanExecute(null));
                });
                reachedUnregistered = await Reaches(picked);
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.Contains("Local server Available", listed);
            Assert.Equal(serverId, picked.ServerUid);
            Assert.True(reached, "a login on the cloud connection opened no session");
            Assert.False(reachedUnregistered, "the cloud connection reached the server after it was unregistered");
        }

        // A login on the connection as the console's start makes it (admin, empty password).
        private static async Task<bool> Reaches(ConnectionData data)
        {
            using (var connection = new CscConnection
            {
                IsCloudConnection = data.ConnectionType == ConnectionType.Cloud,
                CloudAccessToken = data.CloudAccessToken,
                ServerUid = data.ServerUid,
                User = "admin",
                Password = string.Empty
            })
            {
                connection.Connect();
                var session = await connection.WaitConnectionAsync(ConnectionState.Authorized);
                return session.ConnectionState == ConnectionState.Authorized && connection.DataManager.HasAdminSession;
            }
        }

        // Opens the cloud connector from the main view and runs act on its Local server page once loaded, then closes it.
        // The driver's timer doesn't tick while it waits in an answer, so the dialogs that the page's commands open
        // are answered here: the provider selector with its OK (Microsoft), each message box with Yes.
        private static void OnLocalServerPage(ConsoleRun run, Action<LocalServerSettingsPageViewModel> act)
        {
            run.Answer = form =>
            {
                var page = ((MultiPageDialogViewModel)((ViewDialogForm)form).ViewModel).MultiPageViewModel.Pages.OfType<LocalServerSettingsPageViewModel>().First();
                using (var timer = new Timer { Interval = 100, Enabled = true })
                {
                    timer.Tick += (sender, e) =>
                    {
                        foreach (var nested in Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToList())
                        {
                            if ((nested as ViewDialogForm)?.ViewModel is AuthProviderSelectorDialogViewModel selector)
                            {
                                selector.OkCommand.Execute(null);
                            }
                            else if (nested.GetType().Name == "MessageBoxForm")
                            {
                                nested.DialogResult = DialogResult.Yes;
                            }
                        }
                    };
                    Pump(() => page.RegisterServerCommand.CanExecute(null) || page.UnRegisterServerCommand.CanExecute(null));
                    act(page);
                }

                form.Close();
            };
            run.Main.CloudConnectorCommand.Execute(null);
        }

        // Lets the UI thread run (the awaits of a command) until done, for at most ten seconds.
        private static void Pump(Func<bool> done) => System.Threading.SpinWait.SpinUntil(() => { Application.DoEvents(); return done(); }, 10000);
    }
}
