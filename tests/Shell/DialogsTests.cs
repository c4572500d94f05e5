using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.ExternalDatabases;
using Garvanex.Shell.Views.Common.Log;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Server;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Audit;
using Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers;
using Garvanex.Shell.Views.TableViews.Audit.Filter;
using Garvanex.Shell.Views.TableViews.Configuration.Channels;
using Garvanex.Shell.Views.TableViews.Configuration.Servers;
using Garvanex.Shell.Views.TableViews.EventsActions.Events;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;
using DatabaseType = Garvanex.Shell.Views.Common.ExternalDatabases.DatabaseType;
using MonitorDevices = Garvanex.Shell.Views.TableViews.Monitoring.Devices;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>The common dialogs open from the page actions and view model commands that offer them.</summary>
    public class DialogsTests
    {
        /// <summary>The device monitoring page's log action opens the device's log window, which reads its log; one at a time.</summary>
        [Fact]
        public void TheMonitoringLogActionShowsTheDevicesLog()
        {
            Form shown = null;
            int entries = 0, later = -1;
            var offered = new List<bool>();
            RunConsole(async run =>
            {
                var table = await OpenPage<MonitorDevices.DevicesTableViewModel>(run, ViewType.MonitorDevices);
                void Select() => table.SetSelectedItems(new[] { table.Items.OfType<MonitorDevices.DevicesResourceTableItem>().First(x => x.Device?.ParentId > 0) });
                Select();
                var showLog = table.Actions.First(x => x.Name == "ShowLog");
                // The log window is not modal: it stays open while it polls the log (each line once), and closes below.
                run.Answer = form => (shown = form).DialogResult = DialogResult.OK;
                showLog.Execute(null);
                await Until(() => shown != null && (entries = Vm<LogViewModel>(shown).Items.Count) > 0);
                await Task.Delay(2500);
                later = shown == null ? -1 : Vm<LogViewModel>(shown).Items.Count;
                offered.Add(showLog.CanExecute(null));
                shown?.Close();
                // the page's refresh, while the log was open, may have rebuilt its rows and so cleared the selection
                Select();
                offered.Add(showLog.CanExecute(null));
            });
            Assert.True(entries > 0, "the log window read no entries");
            Assert.Equal(entries, later);
            Assert.Equal(new[] { false, true }, offered);
        }

        /// <summary>Each audit journal shows an entry's details; a user chosen in the filter's users selector filters it.</summary>
        [Fact]
        public void TheAuditJournalsShowDetailsAndFilterByTheUserSelected()
        {
            TableViewModel<AuditJournalTableItem> table = null;
            List<string> inQuery = null;
            RunConsole(async run =>
            {
                // The stand-in writes no error entries, so the problems journal lists none.
                foreach (var viewType in new[] { ViewType.AuditJournalServers, ViewType.AuditJournalUsers })
                {
                    table = await OpenPage<TableViewModel<AuditJournalTableItem>>(run, viewType);
                    AuditEntryDetailViewModel shown = null;
                    table.SetSelectedItems(table.Items.Take(1).ToList());
                    var current = table.Current;
                    run.Answer = form => Close(form, shown = Vm<AuditEntryDetailDialogViewModel>(form).AuditEntryDetailViewModel);
                    table.Actions.First(x => (string)x.Tag == "View").Execute(null);
                    Assert.True(current != null && shown?.AuditJournalTableItem == current && shown.Items.Count > 0, viewType + " shows no entry's details");
                }
                run.Answer = form =>
                {
                    var filter = Vm<FilterMultiPageDialogViewModel>(form).FilterViewModel;
                    var page = filter.Pages.OfType<FilterUsersPageViewModel>().First();
                    filter.ActivePageIndex = filter.Pages.IndexOf(page);
                    var grids = Descendants(Descendants(form).OfType<ResourceSelectorView>().Single(x => x.ViewModel == page.ResourceSelectorViewModel))
                        .OfType<ResourceGridControl>().ToDictionary(x => x.Name, x => x.GridView);
                    Func<string, List<string>> titles = name => Enumerable.Range(0, grids[name].RowCount).Select(x => ((ResourceTableItem)grids[name].GetRow(x)).Title).ToList();
                    grids["_availableResourcesGrid"].ClearSelection();
                    grids["_availableResourcesGrid"].SelectRow(titles("_availableResourcesGrid").IndexOf("admin"));
                    page.ResourceSelectorViewModel.AddCommand.Execute(null);
                    inQuery = titles("_assignedResourcesGrid");
                    Vm<FilterMultiPageDialogViewModel>(form).OkCommand.Execute(null);
                };
                table.Actions.First(x => x.Text == Properties.Resources.AuditJournalTableViewModel_Action_DefineFilter).Execute(null);
                await Within(table.RefreshAsync(), 20);
            });
            Assert.Equal(new[] { "admin" }, inQuery);
            Assert.Equal(new[] { 9 }, ((AuditJournalUsersTableViewModel)table).AuditQuery.Filter.Users);
            Assert.True(table.Items.Count > 0 && table.Items.All(x => x.AuditRecord.UserName == "admin"), "the journal lists other users' entries");
        }

        /// <summary>The channels page's create replication dialog: its server and storage selectors hand back the choice, its OK
        /// makes the replication. The show video action opens the video (after a warning: the stand-in serves none).</summary>
        [Fact]
        public void TheChannelsPagesReplicationAndVideoDialogs()
        {
            CreateReplicationViewModel replication = null;
            VideoDialogViewModel video = null;
            DeviceChannel source = null, replica = null;
            RunConsole(async run =>
            {
                var table = await OpenPage<ChannelsTableViewModel>(run, ViewType.Channels);
                var row = table.Items.First(x => x.Resource is DeviceChannel channel && channel.ReplicationChannelId == 0);
                var create = table.Actions.First(x => x.Text == Properties.Resources.ChannelsTableViewModel_Actions_CreateReplication_Text);
                source = row.DeviceChannel;
                var selected = false;
                run.Answer = form =>
                {
                    replication = Vm<CreateReplicationViewModel>(form);
                    run.Answer = server => run.Answer = Choose(server, 2, storage => selected = Choose(storage, 3, null) == null);
                    After(form, x => { replication.SelectServerCommand.Execute(x); replication.SelectStorageCommand.Execute(x); });
                };
                table.SetSelectedItems(new[] { row });
                create.Execute(null);
                await Until(() => selected);
                run.Answer = form => Vm<CreateReplicationViewModel>(form).OkCommand.Execute(null);
                create.Execute(null);
                // The replica's device too: the page's own refresh after the create may not have read it yet.
                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.DeviceChannel, CSObjectTypes.Device });
                replica = Globals.CurrentSession.DataReader.GetCache<DeviceChannel>().Values.FirstOrDefault(x => x.ReplicationChannelId == source.Id);
                // Taken off again, as the other tests share the server.
                Utils.UpdateObjects(new CentralServer.UpdateRequest { UpdateRequestObjects = { new UpdateRequestObject(RequestOperationType.Delete, replica), new UpdateRequestObject(RequestOperationType.Delete, Globals.CurrentSession.DataReader.GetCachedItem<Device>(replica.ParentId)) } });
                run.Answer = warning => Close(warning, run.Answer = form => Close(form, video = Vm<VideoDialogViewModel>(form)));
                table.SetSelectedItems(new[] { row });
                table.Actions.First(x => x.Text == Properties.Resources.TableViewModel_Actions_ShowVideo_Text).Execute(null);
            });
            Assert.Equal(new int?[] { 2, 3, source.Id }, new[] { replication?.ServerId, replication?.MainstreamStorageId, replica?.ReplicationChannelId });
            Assert.Equal(source.Id, video?.VideoViewModel.Channel?.Id);
        }

        /// <summary>A channel's select icon command and the server's audit database setup command take the choice made.</summary>
        [Fact]
        public void TheIconSelectorAndTheDatabaseSetupGiveTheChoice()
        {
            ResourceDetailPageViewModel channel = null;
            ExternalAuditViewModel audit = null;
            string icon = null;
            RunConsole(async run =>
            {
                run.Answer = form => After(form, (channel = Page<ResourceDetailPageViewModel>(form)).SelectIconCommand.Execute);
                run.Answer += form => run.Answer = selector =>
                {
                    var icons = Vm<IconSelectorViewModel>(selector);
                    icons.Current = icon = icons.IconIds.LastOrDefault();
                    icons.OkCommand.Execute(null);
                };
                var channels = await OpenPage<ChannelsTableViewModel>(run, ViewType.Channels);
                Edit(channels, channels.Items.First(x => x.Resource is DeviceChannel));
                await Until(() => run.Answer == null);
                run.Answer = form => After(form, (audit = Page<ExternalAuditViewModel>(form)).SetupConnectionCommand.Execute);
                run.Answer += form => run.Answer = setup =>
                {
                    var database = Vm<DatabaseSetupViewModel>(setup);
                    database.DatabaseType = DatabaseType.SqlServer;
                    var connection = (SqlServerConnectionViewModel)database.Connection;
                    (connection.Server, connection.Database, connection.Username) = ("localhost", "audit", "sa");
                    System.Action<Form> closeRest = null; // the server's test of the database that follows
                    run.Answer = closeRest = rest => Close(rest, run.Answer = closeRest);
                    database.OkCommand.Execute(null);
                };
                var servers = await OpenPage<ServersTableViewModel>(run, ViewType.Servers);
                Edit(servers, servers.Items.First());
                await Until(() => audit?.ConnectionString != null);
            });
            Assert.Equal(DatabaseType.SqlServer, audit?.DatabaseType);
            Assert.Contains("database=audit;server=localhost;user id=sa", audit.ConnectionString);
            Assert.True(icon != null && icon == channel.IconId, "the icon selector offers no icon, or its choice is not taken");
        }

        /// <summary>
        /// The event type selector that opens over a new event groups each type under the category its [Display]
        /// GroupName names, and a type naming none under the selector's other events caption.
        /// </summary>
        [Fact]
        public void TheEventTypeSelectorGroupsTypesByTheirCategory()
        {
            List<CategorizedItemGridItem> offered = null;
            EventHandler<DialogUtils.DialogShowingEventArgs> look = (sender, e) =>
            {
                if ((e.Form as ViewDialogForm)?.ViewModel is SingleItemSelectorViewModel<CategorizedItemGridItem> picker)
                {
                    offered = picker.Items.ToList();
                    e.Cancel = true;
                }
            };
            DialogUtils.DialogShowing += look;
            try
            {
                RunConsole(async run =>
                {
                    var table = await OpenPage<EventsTableViewModel>(run, ViewType.Events);
                    run.Answer = form => form.Close();
                    table.Actions.First(x => x.ActionType == UserActionType.Create).Execute(null);
                    await Until(() => offered != null);
                });
            }
            finally
            {
                DialogUtils.DialogShowing -= look;
            }

            var condition = offered.First(x => Equals(x.Id, EventTypes.CounterCondition));
            var other = offered.First(x => Equals(x.Id, EventTypes.DigitalInputEvent));
            Assert.Equal(EventCategory.Conditions, condition.Category);
            Assert.Contains("Conditions", condition.CategoryHtmlText);
            Assert.Null(other.Category);
            Assert.Contains(Properties.Resources.SelectEventType_OtherEvents, other.CategoryHtmlText);
        }

        private static T Vm<T>(Form form) => (T)((ViewDialogForm)form).ViewModel;

        private static T Page<T>(Form form) => Vm<ICSObjectViewModel>(form).PageViewModelInfos.Values.Select(x => x.ViewModel).OfType<T>().First();

        private static void After(Form form, System.Action<object> command) => Close(form, form.BeginInvoke(new System.Action(() => command(null))));

        private static void Close(Form form, object taken) => form.Close();

        private static System.Action<Form> Choose(Form form, int id, System.Action<Form> next)
        {
            var selector = Vm<GridSelectorViewModelBase>(form);
            selector.Current = selector.Items.Cast<ICSObject>().First(x => x.Id == id);
            selector.OkCommand.Execute(null);
            return next;
        }

        private static async Task Until(Func<bool> done)
        {
            for (var i = 0; i < 200 && !done(); i++) await Task.Delay(100);
        }

        private static IEnumerable<Control> Descendants(Control control) => control.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        private static void RunConsole(Func<ConsoleRun, Task> drive) { var f = ConsoleDriver.Run(drive); Assert.True(f.Count == 0, string.Join("\n", f)); }
    }
}
