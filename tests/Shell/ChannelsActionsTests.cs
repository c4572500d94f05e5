using System;
using System.Linq;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Action;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Shell.Views.DetailViews.WebPage;
using Garvanex.Shell.Views.TableViews.Configuration.Channels;
using Garvanex.Shell.Views.TableViews.EventsActions.Actions;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, a channel row and an action row open their detail views through the pages' edit actions,
    /// and a title saved there reads back from the server stand-in.
    /// </summary>
    public class ChannelsActionsTests
    {
        /// <summary>
        /// A channel's new title, saved through its detail view, reads back after the cache reloads.
        /// </summary>
        [Fact]
        public void AChannelRowOpensItsDetailViewAndASavedTitleReadsBack()
        {
            string title = "Channel " + Guid.NewGuid().ToString("N").Substring(0, 6), readBack = null;
            RunConsole(async run =>
            {
                var table = await OpenPage<ChannelsTableViewModel>(run, ViewType.Channels);
                var row = table.Items.First(x => x.Resource is DeviceChannel);
                run.Answer = form => Save(form, title);
                Edit(table, row);

                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.DeviceChannel });
                readBack = Globals.CurrentSession.DataReader.GetCachedItem<DeviceChannel>(row.Id)?.Title;
            });

            Assert.Equal(title, readBack);
        }

        /// <summary>
        /// A camera channel's output renamed in its outputs page's editor is listed there with the new title once
        /// applied (an output without a float pulse failed its pulse time check, so Apply changed nothing).
        /// </summary>
        [Fact]
        public void AnOutputRenamedOnAChannelsOutputsPageIsListedWithItsNewTitle()
        {
            string title = "Output " + Guid.NewGuid().ToString("N").Substring(0, 6), listed = null;
            RunConsole(async run =>
            {
                var table = await OpenPage<ChannelsTableViewModel>(run, ViewType.Channels);
                run.Answer = form =>
                {
                    var viewModel = (ChannelViewModel)((ViewDialogForm)form).ViewModel;
                    viewModel.ActiveViewType = PageViewType.ChannelOutputs;
                    var page = (OutputsConfigurationViewModel)viewModel.PageViewModelInfos[PageViewType.ChannelOutputs].ViewModel;
                    for (var started = DateTime.Now; !page.IsDataReceived && DateTime.Now - started < TimeSpan.FromSeconds(5); System.Threading.Thread.Sleep(20))
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }

                    var row = (OutputsTableItem)page.GridViewModel.ItemsSource[0];
                    page.GridViewModel.Current = row;
                    page.EditorViewModel.Title = title;
                    page.EditorViewModel.ApplyCommand.Execute(null);
                    listed = row.Output.Title;
                    form.Close();
                };
                Edit(table, table.Items.First(x => (x.Resource as DeviceChannel)?.ParentId == 4));
            });

            Assert.Equal(title, listed);
        }

        /// <summary>
        /// An action's new title, saved through its detail view, reads back after the cache reloads.
        /// </summary>
        [Fact]
        public void AnActionRowOpensItsDetailViewAndASavedTitleReadsBack()
        {
            string title = "Action " + Guid.NewGuid().ToString("N").Substring(0, 6), readBack = null;
            RunConsole(async run =>
            {
                var table = await OpenPage<ActionsTableViewModel>(run, ViewType.Actions);
                var row = table.Items.First(x => x.Resource is CentralServer.Action);
                run.Answer = form => Save(form, title);
                Edit(table, row);

                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.Action });
                readBack = Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Action>(row.Id)?.Title;
            });

            Assert.Equal(title, readBack);
        }

        /// <summary>
        /// An action row opens its detail view on the page of its action type (the page its title is edited on).
        /// </summary>
        [Fact]
        public void AnActionOpensOnThePageOfItsType()
        {
            object active = null;
            RunConsole(async run =>
            {
                var table = await OpenPage<ActionsTableViewModel>(run, ViewType.Actions);
                var row = table.Items.First(x => (x.Resource as CentralServer.Action)?.ActionType == ActionTypes.SendMail);
                run.Answer = form =>
                {
                    active = ((ActionViewModel)((ViewDialogForm)form).ViewModel).ActiveViewType;
                    form.Close();
                };
                Edit(table, row);
            });

            Assert.Equal(PageViewType.SendMailAction, active);
        }

        /// <summary>
        /// A channel opens in the view of its kind of channel: a channel of a web page model in the web page view, a
        /// camera's channel in the channel view.
        /// </summary>
        [Fact]
        public void AChannelOpensInTheViewOfItsKind()
        {
            Type cameraView = null, webPageView = null;
            RunConsole(run =>
            {
                var reader = Globals.CurrentSession.DataReader;
                var info = ServerModelHelpers.GetCsObjectInfo(typeof(DeviceChannel));
                var webPageModel = reader.GetCache<DeviceModelWrapper>().Values.First(x => x.Capabilities.HasFlag(DeviceModelCapabilities.Web));
                cameraView = info.GetEditViewType(reader.GetCache<DeviceChannel>().Values.First(x => x.DeviceModelId != webPageModel.Id));
                webPageView = info.GetEditViewType(new DeviceChannel { DeviceModelId = webPageModel.Id });
                return Task.CompletedTask;
            });

            Assert.Equal(typeof(ChannelView), cameraView);
            Assert.Equal(typeof(WebPageView), webPageView);
        }

        private static void RunConsole(Func<ConsoleRun, Task> drive)
        {
            var failures = ConsoleDriver.Run(drive);
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }
    }
}
