using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.MainView.CloudConnector;
using Xunit;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// The cloud connector's Local server page registers the server with the cloud and unregisters it again.
    /// </summary>
    public class CloudRegisterTests
    {
        // Register server (Microsoft, OK) stores the issued key pair in the server's policies and shows the client
        // token; Un register server (Yes) clears both.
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
                run.Answer = form =>
                {
                    var page = ((MultiPageDialogViewModel)((ViewDialogForm)form).ViewModel).MultiPageViewModel.Pages.OfType<LocalServerSettingsPageViewModel>().First();
                    using (AnswerNested())
                    {
                        Pump(() => page.RegisterServerCommand.CanExecute(null) || page.UnRegisterServerCommand.CanExecute(null));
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
                    }

                    form.Close();
                };
                run.Main.CloudConnectorCommand.Execute(null);
                return System.Threading.Tasks.Task.CompletedTask;
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.False(string.IsNullOrEmpty(registeredKey), "no cloud service key in the policies after Register server");
            Assert.False(string.IsNullOrEmpty(token), "no client token shown after Register server");
            Assert.True(string.IsNullOrEmpty(clearedKey), "the cloud service key stays in the policies after Un register server");
        }

        // The driver's timer doesn't tick while it waits in an answer, so the dialogs that the page's commands open
        // inside it are answered here: the provider selector with its OK (Microsoft), each message box with Yes.
        private static IDisposable AnswerNested()
        {
            var timer = new Timer { Interval = 100, Enabled = true };
            timer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(x => x.Visible).ToList())
                {
                    if ((form as ViewDialogForm)?.ViewModel is AuthProviderSelectorDialogViewModel selector)
                    {
                        selector.OkCommand.Execute(null);
                    }
                    else if (form.GetType().Name == "MessageBoxForm")
                    {
                        form.DialogResult = DialogResult.Yes;
                    }
                }
            };
            return timer;
        }

        // Lets the UI thread run (the awaits of a command) until done, for at most ten seconds.
        private static void Pump(Func<bool> done) => System.Threading.SpinWait.SpinUntil(() => { Application.DoEvents(); return done(); }, 10000);
    }
}
