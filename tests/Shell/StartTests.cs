using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.TableViews;
using Xunit;

namespace Garvanex.Shell.Tests.Shell
{
    public class StartTests
    {
        /// <summary>
        /// Behind the licence, the console's own start logs in (the quick connection the login view would hand on),
        /// reads the configuration, offers the setup wizard and, once it is closed, opens the main window: its four categories offer the pages, and the servers
        /// page lists the server of the configuration. Closing the window ends the start.
        /// </summary>
        [Fact]
        public void BehindTheLicenceTheStartOpensTheMainWindowWithItsPages()
        {
            UiThread.Run(() =>
            {
                LocalServer.InstallLicenseForTests(Enum.GetNames(typeof(Csc.Data.Feature)));
                Globals.QuickConnectionData = new ConnectionData { Host = "localhost", User = "admin", Password = string.Empty };
                int categories = 0, pages = 0;
                string[] servers = null;
                var offered = new System.Collections.Generic.List<string>();
                var started = DateTime.Now;
                var timer = new Timer { Interval = 200 };
                timer.Tick += (sender, e) =>
                {
                    var mainForm = Application.OpenForms.OfType<MainFormView>().FirstOrDefault(x => x.Visible);
                    if (mainForm == null)
                    {
                        // The seed's central server has no camera yet: the start offers the setup wizard first.
                        foreach (var wizard in Application.OpenForms.OfType<Csc.Infrastructure.Bindings.ViewDialogForm>().Where(x => x.Visible).ToList())
                        {
                            offered.Add(wizard.Text);
                            wizard.Close();
                        }

                        if (DateTime.Now - started > TimeSpan.FromSeconds(60))
                        {
                            timer.Stop();
                            Application.Exit();
                        }

                        return;
                    }

                    var mainViewModel = Globals.MainViewModel;
                    if (servers == null)
                    {
                        categories = mainViewModel.Categories.Count;
                        pages = mainViewModel.Categories.Sum(x => x.Pages.Count);
                        mainViewModel.ShowView(ViewType.Servers);
                        servers = new string[0];
                    }

                    var page = mainViewModel.CurrentPageViewModel;
                    var items = (IList)page.GetType().GetProperty("Items").GetValue(page);
                    servers = items.OfType<IResourceTableItem>().Select(x => x.Title).ToArray();
                    if (servers.Length > 0 || DateTime.Now - started > TimeSpan.FromSeconds(60))
                    {
                        timer.Stop();
                        mainForm.Close();
                    }
                };
                timer.Start();

                ConsoleApplication.Start(new string[0]);

                Assert.Equal(new[] { Properties.Resources.EnterpriseWizardViewModel_Caption }, offered);
                Assert.Equal(4, categories);
                Assert.True(pages > 10);
                Assert.Contains("Local server", servers);
            });
        }
    }
}
