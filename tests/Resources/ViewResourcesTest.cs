/*
 * Creates and disposes every view in the shell assembly that has resources, inside a logged-in
 * session. A view is included when it is a concrete, non-generic WinForms Control with a
 * parameterless constructor and an embedded resource named after its full type name. Only failures
 * from missing resources, or thrown from InitializeComponent, are collected. All of them are
 * reported together in one assertion message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Tests.Data;
using Xunit;

namespace Garvanex.Shell.Tests.Resources
{
    public class ViewResourcesTest
    {
        [Fact]
        public void ViewsWithResourcesCanBeCreated()
        {
            UiThread.Run(() =>
            {
                var assembly = typeof(Garvanex.Shell.Views.MultiPageView).Assembly;
                // Embedded form resources are named FullName + ".resources", and the set makes
                // that check fast for each type.
                var resources = new HashSet<string>(assembly.GetManifestResourceNames());
                var views = assembly.GetTypes()
                    .Where(t => typeof(Control).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
                        && t.GetConstructor(Type.EmptyTypes) != null && resources.Contains(t.FullName + ".resources"))
                    .ToList();
                // Failures are gathered rather than asserted one by one, so a single run lists
                // every broken view.
                var failures = new List<string>();

                // Views are made behind the licence, in a session, as the program makes them after the login.
                LocalServer.InstallLicenseForTests();
                using (var connection = new CscConnection())
                {
                    Assert.Equal(ServerErrorCode.Succeeded, ConnectionTests.Login(connection, "localhost", "").Result);
                    using (var session = new Session(connection))
                    {
                        // Wait returns false after 30000 ms, which fails the test instead of
                        // leaving it hanging.
                        Assert.True(session.InitializeAsync().Wait(30000));
                        // Views read the session from Globals while they are built. It is cleared
                        // in finally so that later code never sees this disposed session.
                        Globals.CurrentSession = session;
                        try
                        {
                            foreach (var view in views)
                            {
                                try
                                {
                                    ((Control)Activator.CreateInstance(view)).Dispose();
                                }
                                catch (Exception e)
                                {
                                    // What the view's resources and designer code do is checked here; what its view model
                                    // does with the server's data is the business of the views' own tests.
                                    var cause = (e as TargetInvocationException)?.InnerException ?? e;
                                    // Activator wraps constructor exceptions in
                                    // TargetInvocationException, so the cause is unwrapped first.
                                    // StackTrace can be null, which the empty string guards
                                    // against.
                                    if (cause is System.Resources.MissingManifestResourceException || (cause.StackTrace ?? string.Empty).Contains("InitializeComponent"))
                                    {
                                        failures.Add(view.FullName + ": " + cause.GetType().Name + ": " + cause.Message);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            Globals.CurrentSession = null;
                        }
                    }
                }

                // This guards against a filter that matches no type, since an empty list would
                // pass with no failures.
                Assert.NotEmpty(views);
                Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            });
        }
    }
}
