using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using Garvanex.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors;
using Garvanex.Shell.Views.MainView;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel;
using Garvanex.Shell.ViewModels.Concrete.TimeSeriesDatabase;
using Garvanex.Shell.Views.TableViews.Configuration.Channels;
using Garvanex.Shell.Views.TableViews.Configuration.DataSources;
using Garvanex.Shell.Views.TableViews.Configuration.Devices;
using Garvanex.Controls.Controls;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, the console's own start opens the main window; then its pages open from the main view model,
    /// their rows open the detail views through the tables' own actions, and what those save reaches the server stand-in.
    /// </summary>
    public class PagesTests
    {
        /// <summary>
        /// Every page the main view offers opens and reads its rows without an error, and no cell or caption of the grid it
        /// shows holds markup, whose images are there to draw; the pages of the seed's objects list them, and their grids show them under the title column, next
        /// to the icons.
        /// </summary>
        [Fact]
        public void EveryPageOpensAndTheSeedsPagesListTheirObjects()
        {
            var failures = new List<string>();
            var counts = new Dictionary<ViewType, int>();
            RunConsole(async run =>
            {
                foreach (var page in run.Main.Categories.SelectMany(x => x.Pages).ToList())
                {
                    try
                    {
                        run.Main.ShowView(page.ViewType);
                        var viewModel = run.Main.CurrentPageViewModel;
                        if (viewModel is ITableViewModel table && !await Within(table.RefreshAsync(), 20))
                        {
                            failures.Add(page.ViewType + ": its rows could not be read");
                        }

                        var items = viewModel?.GetType().GetProperty("Items")?.GetValue(viewModel) as IList;
                        counts[page.ViewType] = items?.Count ?? -1;
                        var grid = ShownGrid();
                        var columns = grid?.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).ToList() ?? new List<DataGridViewColumn>();
                        var cells = Enumerable.Range(0, grid?.RowCount ?? 0).SelectMany(row => columns.Select(x => Convert.ToString(grid[x.Index, row].FormattedValue))).ToList();
                        failures.AddRange(cells.Where(x => x.Contains("<image=")).Take(1).Select(x => page.ViewType + ": a cell shows its markup: " + x));
                        failures.AddRange(columns.Where(x => x.HeaderText.Contains("<")).Take(1).Select(x => page.ViewType + ": a caption shows its markup: " + x.HeaderText));
                        // the images that the cells' markup names are there to draw (else the text starts where they should be)
                        var view = (grid?.Parent as GridControl)?.MainView as ColumnView;
                        var named = Enumerable.Range(0, view?.RowCount ?? 0).SelectMany(row => view.VisibleColumns.Where(x => x.ColumnEdit?.AllowHtmlDraw == DefaultBoolean.True)
                            .SelectMany(x => Regex.Matches(view.GetRowCellDisplayText(view.GetVisibleRowHandle(row), x), "<image=(\\w+)").Cast<Match>().Select(m => m.Groups[1].Value)));
                        failures.AddRange(named.Distinct().Where(x => x != "None" && UiGlobals.ImageStore16.ImageCollection.Images[x] == null).Select(x => page.ViewType + ": a cell names an image not there: " + x));
                        if (TitledPages.Contains(page.ViewType))
                        {
                            var title = columns.FirstOrDefault(x => string.Equals(x.HeaderText, "Title", StringComparison.OrdinalIgnoreCase));
                            var shown = Enumerable.Range(0, grid?.RowCount ?? 0).Select(row => Convert.ToString(grid[title?.Index ?? 0, row].FormattedValue)).ToList();
                            var titles = items.Cast<ITableItem>().Where(x => x.IsVisible).Select(x => (string)x.GetType().GetProperty("Title").GetValue(x)).ToList();
                            if (columns.IndexOf(title) != 1 || titles.Count == 0 || titles.Except(shown).Any())
                            {
                                failures.Add(page.ViewType + ": the grid shows " + string.Join(",", columns.Select(x => x.HeaderText)) + " | " + string.Join(",", shown) + " for " + string.Join(",", titles));
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        failures.Add(page.ViewType + ": " + e.GetBaseException().Message);
                    }
                }
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            foreach (var viewType in new[] { ViewType.Servers, ViewType.Users, ViewType.Devices, ViewType.Channels, ViewType.Events, ViewType.Actions, ViewType.EventActionRules })
            {
                Assert.True(counts[viewType] > 0, viewType + " lists none of the seed's objects");
            }
        }

        /// <summary>
        /// The edit action of the devices page opens the selected device in its detail view.
        /// </summary>
        [Fact]
        public void ADeviceRowOpensItsDetailView()
        {
            ICSObject shown = null;
            DevicesTableItem row = null;
            RunConsole(async run =>
            {
                var table = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                row = table.Items.First(x => x.ItemType == ResourceType.Device);
                run.Answer = form =>
                {
                    shown = ((form as ViewDialogForm)?.ViewModel as ICSObjectViewModel)?.CsObjectClone;
                    form.Close();
                };
                Edit(table, row);
            });

            Assert.NotNull(shown);
            Assert.Equal(row.Id, shown.Id);
        }

        /// <summary>
        /// A device row's default command (a double click) shows the device on its own page.
        /// </summary>
        [Fact]
        public void ADoubleClickedDeviceRowShowsTheDeviceOnItsPage()
        {
            string[] shown = null;
            DevicesTableItem row = null;
            RunConsole(async run =>
            {
                var table = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                row = table.Items.First(x => x.ItemType == ResourceType.Device);
                table.ItemDefaultCommand.Execute(row);
                var page = (DevicesTableViewModel)run.Main.CurrentPageViewModel;
                Assert.True(await Within(page.RefreshAsync(), 20));
                shown = page.Items.Select(x => x.Title).ToArray();
            });

            Assert.Equal(new[] { row.Title }, shown);
        }

        /// <summary>
        /// Text typed into the main view's search box leaves the page's grid with the rows that hold it.
        /// </summary>
        [Fact]
        public void TheMainViewsSearchBoxFiltersThePagesRows()
        {
            int before = 0, after = 0;
            RunConsole(async run =>
            {
                await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                before = ShownGrid().RowCount;
                Descendants(Application.OpenForms.OfType<MainFormView>().First(x => x.Visible)).OfType<CscSearchControl>().Single(x => x.Name == "_searchControl" && x.Visible).Text = "Yard";
                // the search filters the rows after a short pause of the typing
                for (var i = 0; i < 50 && ShownGrid().RowCount != 1; i++) await Task.Delay(100);
                after = ShownGrid().RowCount;
            });

            Assert.True(before > 1 && after == 1, before + " rows, then " + after);
        }

        /// <summary>
        /// A device's new title, saved through its detail view, reads back from the server after the cache reloads.
        /// </summary>
        [Fact]
        public void AnEditSavedInADetailViewReadsBack()
        {
            string title = "Renamed " + Guid.NewGuid().ToString("N").Substring(0, 6), readBack = null;
            RunConsole(async run =>
            {
                var table = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                var row = table.Items.First(x => x.ItemType == ResourceType.Device);
                run.Answer = form => Save(form, title);
                Edit(table, row);

                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.Device });
                readBack = Globals.CurrentSession.DataReader.GetCachedItem<Device>(row.Id)?.Title;
            });

            Assert.Equal(title, readBack);
        }

        /// <summary>
        /// A device group made with the devices page's create action is listed after the save; its delete action, once
        /// confirmed, takes it off the server.
        /// </summary>
        [Fact]
        public void ADeviceGroupIsCreatedAndDeleted()
        {
            string title = "Group " + Guid.NewGuid().ToString("N").Substring(0, 6);
            bool created = false, deleted = false;
            RunConsole(async run =>
            {
                var table = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                var create = table.Actions.FirstOrDefault(x => x.ActionType == UserActionType.Create && x.Text == ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.DeviceGroup).NewItemCommandTitle);
                Assert.True(create != null, "the devices page offers no action that makes a device group");
                run.Answer = form => Save(form, title);
                create.Execute(null);
                await table.RefreshAsync();
                var row = table.Items.FirstOrDefault(x => x.Title == title);
                created = row != null;
                if (row == null)
                {
                    return;
                }

                table.SetSelectedItems(new[] { row });
                run.Answer = form => form.DialogResult = DialogResult.Yes;
                table.Actions.First(x => x.ActionType == UserActionType.Delete).Execute(null);
                for (var i = 0; i < 50 && table.Items.Any(x => x.Id == row.Id); i++)
                {
                    await Task.Delay(100);
                }

                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.DeviceGroup });
                deleted = Globals.CurrentSession.DataReader.GetCachedItem<DeviceGroup>(row.Id) == null;
            });

            Assert.True(created, "the new device group is not listed");
            Assert.True(deleted, "the deleted device group still reads back");
        }

        /// <summary>
        /// With two channels selected, the channels page's edit action opens the bulk edit of both.
        /// </summary>
        [Fact]
        public void TwoChannelRowsOpenTheBulkEdit()
        {
            int[] selected = null, shown = null;
            RunConsole(async run =>
            {
                var table = await OpenPage<ChannelsTableViewModel>(run, ViewType.Channels);
                var rows = table.Items.Where(x => x.Resource is DeviceChannel).Take(2).ToList();
                selected = rows.Select(x => x.Id).ToArray();
                run.Answer = form =>
                {
                    shown = ((form as ViewDialogForm)?.ViewModel as MultipleChannelViewModel)?.Channels.Select(x => x.DeviceChannel.Id).ToArray();
                    form.Close();
                };
                table.SetSelectedItems(rows);
                table.Actions.First(x => x.ActionType == UserActionType.Edit).Execute(null);
            });

            Assert.Equal(2, selected.Length);
            Assert.Equal(selected.OrderBy(x => x), shown?.OrderBy(x => x));
        }

        /// <summary>
        /// A new time series database's configuration page shows its tables and fields in a tree list, as their names and
        /// types, not the markup that gives them.
        /// </summary>
        [Fact]
        public void ATimeSeriesDatabasesTablesShowWithoutMarkup()
        {
            List<string> shown = null;
            RunConsole(async run =>
            {
                var table = await OpenPage<DataSourcesTableViewModel>(run, ViewType.DataSources);
                run.Answer = form =>
                {
                    ((ICSObjectViewModel)((ViewDialogForm)form).ViewModel).ActiveViewType = PageViewType.TimeSeriesDatabaseConfiguration;
                    Application.DoEvents();
                    var tree = Descendants(form).OfType<TreeList>().First(x => x.Visible);
                    shown = Enumerable.Range(0, tree.InnerGrid.RowCount).Select(x => Convert.ToString(tree.InnerGrid[0, x].FormattedValue)).ToList();
                    form.Close();
                };
                table.Actions.First(x => x.Text == ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.TimeSeriesDatabase).NewItemCommandTitle).Execute(null);
            });

            Assert.True(shown?.Count > 0 && shown.All(x => !x.Contains("<") && x.Contains("(")), "the tree shows " + string.Join(" | ", shown ?? new List<string>()));
        }

        /// <summary>
        /// A new array field of a time series database, whose editor shows the list box, keeps the tick once it is added.
        /// </summary>
        [Fact]
        public void ATimeSeriesDatabasesArrayFieldKeepsItsListTick()
        {
            bool? isList = null;
            RunConsole(async run =>
            {
                var table = await OpenPage<DataSourcesTableViewModel>(run, ViewType.DataSources);
                run.Answer = form =>
                {
                    var pages = (ICSObjectViewModel)((ViewDialogForm)form).ViewModel;
                    pages.ActiveViewType = PageViewType.TimeSeriesDatabaseConfiguration;
                    Application.DoEvents();
                    var schema = pages.PageViewModelInfos.Values.Select(x => x.ViewModel).OfType<TimeSeriesDatabaseConfigurationViewModel>().Single().DbSchemaViewModel;
                    schema.CreateFieldCommand.Execute(null);
                    var editor = (DbFieldEditorViewModel)schema.EditorViewModel;
                    editor.DataType = VMSTimeSeriesDatabases.Serialization.DataType.Array;
                    editor.IsList = true;
                    editor.ApplyCommand.Execute(null);
                    isList = schema.ItemsTable.Items.Select(x => x.Object).OfType<DbFieldViewModel>().Single(x => x.DataType == VMSTimeSeriesDatabases.Serialization.DataType.Array).IsList;
                    form.Close();
                };
                table.Actions.First(x => x.Text == ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.TimeSeriesDatabase).NewItemCommandTitle).Execute(null);
            });

            Assert.True(isList, "the array field's list tick is " + isList);
        }

        /// <summary>
        /// Pages of the seed's objects whose grids show their titles.
        /// </summary>
        private static readonly ViewType[] TitledPages = { ViewType.Servers, ViewType.Users, ViewType.Devices, ViewType.Channels, ViewType.Events, ViewType.Actions, ViewType.MonitorChannels, ViewType.MonitorUserSessions };

        /// <summary>
        /// The grid of the page the main window shows.
        /// </summary>
        private static DataGridView ShownGrid()
        {
            return Application.OpenForms.OfType<MainFormView>().SelectMany(Descendants).OfType<DataGridView>().FirstOrDefault(x => x.Visible && x.Width > 200);
        }

        private static IEnumerable<Control> Descendants(Control control) => new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Descendants));

        private static void RunConsole(Func<ConsoleRun, Task> drive)
        {
            var failures = ConsoleDriver.Run(drive);
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }
    }
}
