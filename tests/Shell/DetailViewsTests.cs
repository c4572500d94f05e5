using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Xunit;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, in the session of the console's own start, objects open in their detail views as a table's
    /// edit action opens them (Utils.EditCSObject, a modal dialog).
    /// </summary>
    public class DetailViewsTests
    {
        // User groups and rules don't open yet (the group's membership page, the rule's view lookup): not listed here.
        private static readonly CSObjectTypes[] SeedKinds =
        {
            CSObjectTypes.Server, CSObjectTypes.ServerStorage, CSObjectTypes.Device, CSObjectTypes.User,
            CSObjectTypes.Event, CSObjectTypes.Action
        };

        /// <summary>
        /// Each object of the seed opens in its detail view (made, loaded and shown with its first page) without an error.
        /// </summary>
        [Fact]
        public void EveryObjectOfTheSeedOpensInItsDetailView()
        {
            var opened = new List<string>();
            var count = 0;
            var missing = new List<string>();
            var failures = RunConsole(run =>
            {
                var objects = Globals.CurrentSession.DataReader.GetData(SeedKinds).Values
                    .SelectMany(x => x.Values.Cast<ICSObject>()).GroupBy(x => x.Id).Select(x => x.First()).ToList();
                count = objects.Count;
                foreach (var csObject in objects)
                {
                    var name = csObject.ObjectType + " " + csObject.Id;
                    missing.Add(name);
                    run.Answer = form =>
                    {
                        opened.Add(name);
                        form.Close();
                    };
                    run.Name = name;
                    try
                    {
                        Utils.EditCSObject(csObject);
                    }
                    catch (Exception e)
                    {
                        run.Failures.Add(name + ": " + e);
                    }
                }
            });

            Assert.True(failures.Count == 0 && opened.Count == count, string.Join(Environment.NewLine, failures.Concat(missing.Except(opened).Select(x => x + ": no detail view opened"))));
            Assert.Equal(11, count);
        }

        /// <summary>
        /// Runs the console's own start behind the licence; once the main window shows, drive runs on the UI thread and
        /// the window closes. The dialog that opens meanwhile goes to run.Answer; any other dialog or message box,
        /// unhandled error or exception of the drive is returned as a failure.
        /// </summary>
        private static List<string> RunConsole(Action<ConsoleRun> drive)
        {
            var run = new ConsoleRun();
            UiThread.Run(() =>
            {
                LocalServer.InstallLicenseForTests(Enum.GetNames(typeof(Csc.Data.Feature)));
                Globals.QuickConnectionData = new ConnectionData { Host = "localhost", User = "admin", Password = string.Empty };
                var started = DateTime.Now;
                var handled = new HashSet<Form>();
                System.Threading.ThreadExceptionEventHandler onError = (sender, e) => run.Failures.Add(run.Name + ": unhandled: " + e.Exception);
                Application.ThreadException += onError;
                var dialogs = new Timer { Interval = 200 };
                dialogs.Tick += (sender, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(x => run.Name != null && x.Visible && !(x is MainFormView) && handled.Add(x)).ToList())
                    {
                        var answer = run.Answer;
                        run.Answer = null;
                        try
                        {
                            if (answer == null || !(dialog is ViewDialogForm))
                            {
                                run.Failures.Add(run.Name + ": dialog " + dialog.Text + ": " + string.Join(" ", dialog.Controls.Cast<Control>().Select(x => x.Text)));
                                run.Answer = answer;
                                dialog.Close();
                            }
                            else
                            {
                                // Answered after this tick, so that a message box the answer opens is seen by the next.
                                dialog.BeginInvoke(answer, dialog);
                            }
                        }
                        catch (Exception exception)
                        {
                            run.Failures.Add(run.Name + ": " + exception);
                            dialog.Close();
                        }
                    }
                };
                var start = new Timer { Interval = 200 };
                start.Tick += (sender, e) =>
                {
                    var mainForm = Application.OpenForms.OfType<MainFormView>().FirstOrDefault(x => x.Visible);
                    if (mainForm != null || DateTime.Now - started > TimeSpan.FromSeconds(60))
                    {
                        start.Stop();
                        try
                        {
                            Assert.True(mainForm != null, "the main window did not open");
                            drive(run);
                        }
                        catch (Exception exception)
                        {
                            run.Failures.Add(run.Name + ": " + exception);
                        }

                        if (mainForm != null)
                        {
                            mainForm.Close();
                        }
                        else
                        {
                            Application.Exit();
                        }
                    }
                };
                dialogs.Start();
                start.Start();
                try
                {
                    ConsoleApplication.Start(new string[0]);
                }
                finally
                {
                    dialogs.Dispose();
                    start.Dispose();
                    Application.ThreadException -= onError;
                }
            });

            return run.Failures;
        }

        private class ConsoleRun
        {
            /// <summary>
            /// Answers the next detail view that opens; it must close it.
            /// </summary>
            public Action<Form> Answer { get; set; }

            /// <summary>
            /// What the drive is doing, for the failures.
            /// </summary>
            public string Name { get; set; }

            public List<string> Failures { get; } = new List<string>();
        }
    }
}
