using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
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
        // Rules open in the rules configurator, not in a detail view (tests/Shell/WizardsTests.cs): not listed here.
        private static readonly CSObjectTypes[] SeedKinds =
        {
            CSObjectTypes.Server, CSObjectTypes.ServerStorage, CSObjectTypes.Device, CSObjectTypes.User,
            CSObjectTypes.UserGroup, CSObjectTypes.Event, CSObjectTypes.Action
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
            var failures = ConsoleDriver.Run(run =>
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

                return Task.CompletedTask;
            });

            Assert.True(failures.Count == 0 && opened.Count == count, string.Join(Environment.NewLine, failures.Concat(missing.Except(opened).Select(x => x + ": no detail view opened"))));
            Assert.True(count >= 12, count + " objects of the seed's kinds");
        }
    }
}
