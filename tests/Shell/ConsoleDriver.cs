using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.MainView;
using Garvanex.Shell.Views.TableViews;
using Xunit;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Runs the console's own start behind the licence and drives it once the main window shows.
    /// </summary>
    internal static class ConsoleDriver
    {
        /// <summary>
        /// Installs the test licence, starts the console and, once the main window shows, runs drive on the UI thread;
        /// then the window closes. A dialog that opens meanwhile goes to run.Answer (which must close it); any other
        /// dialog or message box, unhandled error or exception of the drive is returned as a failure.
        /// </summary>
        public static List<string> Run(Func<ConsoleRun, Task> drive)
        {
            var run = new ConsoleRun();
            UiThread.Run(() =>
            {
                LocalServer.InstallLicenseForTests(Enum.GetNames(typeof(Csc.Data.Feature)));
                Globals.QuickConnectionData = new ConnectionData { Host = "localhost", User = "admin", Password = string.Empty };
                var handled = new HashSet<Form>();
                var started = DateTime.Now;
                System.Threading.ThreadExceptionEventHandler onError = (sender, e) => run.Failures.Add(run.Name + ": unhandled: " + e.Exception.GetBaseException());
                Application.ThreadException += onError;
                var timer = new Timer { Interval = 200 };
                timer.Tick += async (sender, e) =>
                {
                    var mainForm = Application.OpenForms.OfType<MainFormView>().FirstOrDefault(x => x.Visible);
                    // The setup wizard that the start offers before the main window is closed, as a user would.
                    foreach (var wizard in Application.OpenForms.OfType<ViewDialogForm>().Where(x => mainForm == null && x.Visible).ToList())
                    {
                        wizard.Close();
                    }

                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(x => run.Main != null && x.Visible && !(x is MainFormView) && handled.Add(x)).ToList())
                    {
                        var answer = run.Answer;
                        run.Answer = null;
                        try
                        {
                            answer?.Invoke(dialog);
                        }
                        catch (Exception exception)
                        {
                            run.Failures.Add(run.Name + ": answering " + dialog.Text + ": " + exception);
                        }

                        if (!dialog.IsDisposed && dialog.Visible && dialog.DialogResult == DialogResult.None)
                        {
                            run.Failures.Add(run.Name + ": dialog left open: " + dialog.Text + " " + string.Join(" ", dialog.Controls.Cast<Control>().Select(x => x.Text)));
                            dialog.Close();
                        }
                    }

                    if (run.IsDone && mainForm != null)
                    {
                        mainForm.Close();
                    }
                    else if (run.Main == null && mainForm != null)
                    {
                        run.Main = Globals.MainViewModel;
                        try
                        {
                            // Out of the tick first: a timer doesn't tick while its own handler waits in a modal dialog.
                            await Task.Yield();
                            await drive(run);
                        }
                        catch (Exception exception)
                        {
                            run.Failures.Add(run.Name + ": " + exception);
                        }

                        // The window closes from the timer, as closing it from the drive's continuation leaves it open.
                        run.IsDone = true;
                    }
                    else if (run.Main == null && DateTime.Now - started > TimeSpan.FromSeconds(60))
                    {
                        timer.Stop();
                        run.Failures.Add("the main window did not open");
                        Application.Exit();
                    }
                };
                timer.Start();
                try
                {
                    ConsoleApplication.Start(new string[0]);
                }
                finally
                {
                    timer.Dispose();
                    Application.ThreadException -= onError;
                }
            });

            return run.Failures;
        }

        /// <summary>
        /// Opens the page from the main view and reads its rows.
        /// </summary>
        public static async Task<T> OpenPage<T>(ConsoleRun run, ViewType viewType) where T : class, ITableViewModel
        {
            run.Main.ShowView(viewType);
            var table = (T)run.Main.CurrentPageViewModel;
            Assert.True(await Within(table.RefreshAsync(), 20), viewType + " could not read its rows");
            return table;
        }

        /// <summary>
        /// The task's result, or false when it has not ended within the seconds.
        /// </summary>
        public static async Task<bool> Within(Task<bool> task, int seconds)
        {
            return await Task.WhenAny(task, Task.Delay(TimeSpan.FromSeconds(seconds))) == task && task.Result;
        }

        /// <summary>
        /// Selects the row and runs the table's edit action, as the table view's button or a double click does.
        /// </summary>
        public static void Edit<T>(BaseCsObjectTableViewModel<T> table, T row) where T : class, IBaseCsObjectTableItem
        {
            table.SetSelectedItems(new[] { row });
            table.Actions.First(x => x.ActionType == UserActionType.Edit).Execute(null);
        }

        /// <summary>
        /// Gives the detail view's shown page of the title (its ITitleProvider) the title and presses OK.
        /// </summary>
        public static void Save(Form form, string title)
        {
            var viewModel = (ICSObjectViewModel)((ViewDialogForm)form).ViewModel;
            var page = viewModel.PageViewModelInfos.Values.Where(x => x.IsVisible).Select(x => x.ViewModel).OfType<ITitleProvider>().First();
            page.GetType().GetProperty(nameof(ITitleProvider.Title)).SetValue(page, title);
            viewModel.OkCommand.Execute(null);
        }
    }

    internal class ConsoleRun
    {
        public MainViewModel Main { get; set; }

        /// <summary>
        /// Answers the next dialog that opens.
        /// </summary>
        public Action<Form> Answer { get; set; }

        /// <summary>
        /// What the drive is doing, for the failures.
        /// </summary>
        public string Name { get; set; }

        public List<string> Failures { get; } = new List<string>();

        public bool IsDone { get; set; }
    }
}
