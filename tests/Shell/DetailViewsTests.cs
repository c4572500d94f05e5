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
        /// is disabled until the user edits a field. Objects other tests made are left out: a user made in the setup
        /// wizard without visiting its permissions page has no profile yet, and so opens changed.
        /// </summary>
        [Fact]
        public void EveryObjectOfTheSeedOpensUnchanged()
        {
            var changed = new List<string>();
            var opened = 0;
            var failures = ConsoleDriver.Run(run =>
            {
                var seed = new System.IO.StreamReader(typeof(LocalServer).Assembly.GetManifestResourceStream("Garvanex.Stubs.seed.json")).ReadToEnd();
                var objects = Globals.CurrentSession.DataReader.GetData(SeedKinds.Concat(new[] { CSObjectTypes.DeviceChannel }).ToArray()).Values
                    .SelectMany(x => x.Values.Cast<ICSObject>()).GroupBy(x => x.Id).Select(x => x.First()).Where(x => seed.Contains("\"Id\": " + x.Id + ",")).ToList();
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

        /// <summary>
        /// The seed's two-channel encoder opens with its channels listed on its channels page, each at its index.
        /// </summary>
        [Fact]
        public void ADevicesChannelsPageListsItsChannels()
        {
            var rows = new List<string>();
            var failures = ConsoleDriver.Run(run =>
            {
                run.Answer = form =>
                {
                    var page = (Garvanex.Shell.Views.DetailViews.Device.DeviceChannelsPageViewModel)((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).PageViewModelInfos[PageViewType.DeviceChannels].ViewModel;
                    rows.AddRange(page.Items.Select(x => x.Index + " " + x.Title));
                    form.Close();
                };
                Utils.EditCSObject(Globals.CurrentSession.DataReader.GetData<Device>().Values.Single(x => x.Title == "Yard encoder"));
                return Task.CompletedTask;
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.Equal(new[] { "0 Yard north", "1 Yard south" }, rows);
        }

        /// <summary>
        /// After Apply the channels page lists its rows anew: Detach on the row left selected detaches the listed row
        /// (the grid shows it empty and Apply is offered again). The device's title is put back at the end.
        /// </summary>
        [Fact]
        public void DetachAfterApplyDetachesTheListedRow()
        {
            var (shown, canApply) = (string.Empty, false);
            var failures = ConsoleDriver.Run(run =>
            {
                run.Answer = form =>
                {
                    var viewModel = (BaseObjectViewModel)((ViewDialogForm)form).ViewModel;
                    viewModel.ActiveViewType = PageViewType.DeviceChannels;
                    Application.DoEvents();
                    var grid = (DevExpress.XtraGrid.Views.Base.ColumnView)Descendants(form).OfType<Garvanex.Shell.Views.DetailViews.Device.DeviceChannelsPageView>().Single()
                        .Controls.OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
                    grid.FocusedRowHandle = 1;
                    var page = (Garvanex.Shell.Views.DetailViews.Device.DeviceChannelsPageViewModel)viewModel.PageViewModelInfos[PageViewType.DeviceChannels].ViewModel;
                    var details = viewModel.PageViewModelInfos.Values.Select(x => x.ViewModel).OfType<ITitleProvider>().First();
                    details.GetType().GetProperty(nameof(ITitleProvider.Title)).SetValue(details, "Yard encoder 2");
                    viewModel.ApplyCommand.Execute(null);
                    page.DetachCommand.Execute(null);
                    shown = grid.GetRowCellDisplayText(1, "Title");
                    canApply = viewModel.ApplyCommand.CanExecute(null);
                    page.ResetCommand.Execute(null);
                    ConsoleDriver.Save(form, "Yard encoder");
                };
                Utils.EditCSObject(Globals.CurrentSession.DataReader.GetData<Device>().Values.Single(x => x.Title == "Yard encoder"));
                return Task.CompletedTask;
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.Equal("None", shown);
            Assert.True(canApply, "Apply stays disabled after Detach");
        }

        private static IEnumerable<Control> Descendants(Control control) => control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>
        /// The seed's server, whose audit keeps no database, saves from its detail view: a new title and its storage
        /// page's archive deletion read back (and the old ones are saved again after them).
        /// </summary>
        [Fact]
        public void AServersTitleAndArchiveDeletionSavedInItsDetailViewReadBack()
        {
            var readBack = new List<string>();
            var failures = ConsoleDriver.Run(async run =>
            {
                var server = Globals.CurrentSession.DataReader.GetCache<Server>().Values.First();
                foreach (var title in new[] { "Renamed " + server.Title, server.Title })
                {
                    run.Answer = form =>
                    {
                        var storage = (Garvanex.Shell.Views.DetailViews.Server.StorageViewModel)((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).PageViewModelInfos.Values.Single(x => x.ViewModel is Garvanex.Shell.Views.DetailViews.Server.StorageViewModel).ViewModel;
                        storage.IsArchiveDeletionEnabled = title != server.Title;
                        ConsoleDriver.Save(form, title);
                    };
                    Utils.EditCSObject(server);
                    await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.Server, CSObjectTypes.Policies });
                    readBack.Add(Globals.CurrentSession.DataReader.GetCachedItem<Server>(server.Id)?.Title + ", " + Globals.CurrentSession.DataReader.GetCache<Policies>().Values
                        .Single(x => x.ParentId == server.Id).GetSystemPolicies().IsArchiveDeletionEnabled);
                }
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.Equal(new[] { "Renamed Local server, True", "Local server, False" }, readBack);
        }
    }
}
