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

        /// <summary>
        /// Each object of the seed (its channels too) opens with nothing changed: no page is marked changed and Apply
        /// is disabled until the user edits a field.
        /// </summary>
        [Fact]
        public void EveryObjectOfTheSeedOpensUnchanged()
        {
            var changed = new List<string>();
            var opened = 0;
            var failures = ConsoleDriver.Run(run =>
            {
                var objects = Globals.CurrentSession.DataReader.GetData(SeedKinds.Concat(new[] { CSObjectTypes.DeviceChannel }).ToArray()).Values
                    .SelectMany(x => x.Values.Cast<ICSObject>()).GroupBy(x => x.Id).Select(x => x.First()).ToList();
                foreach (var csObject in objects)
                {
                    run.Name = csObject.ObjectType + " " + csObject.Id;
                    run.Answer = form =>
                    {
                        // The pages the view makes once the program is idle are made and bound first.
                        var started = DateTime.Now;
                        for (; DateTime.Now - started < TimeSpan.FromSeconds(1); System.Threading.Thread.Sleep(20)) Application.DoEvents();
                        var viewModel = (BaseObjectViewModel)((ViewDialogForm)form).ViewModel;
                        opened++;
                        if (viewModel.ApplyCommand.CanExecute(null))
                        {
                            changed.Add(run.Name + ": " + string.Join(", ", viewModel.PageViewModelInfos.Values.Where(x => x.IsChanged).Select(x => x.PageViewType)));
                        }

                        form.Close();
                    };
                    Utils.EditCSObject(csObject);
                }

                return Task.CompletedTask;
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.True(opened >= 15, opened + " objects opened");
            Assert.True(changed.Count == 0, "changed on opening: " + string.Join("; ", changed));
        }
    }
}
