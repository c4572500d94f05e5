using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.DetailViews.SharedChannel;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.DataChannels;
using Garvanex.Shell.Views.TableViews.Configuration.SharedChannels;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, a shared channel and a data channel made with their pages' create actions save, are
    /// listed and delete.
    /// </summary>
    public class ChannelKindsTests
    {
        /// <summary>
        /// A shared channel of a seed channel (with the URL its view requires) and a titled data channel, each made
        /// with its page's create action, are listed; the page's delete action, confirmed, takes each off the server.
        /// </summary>
        [Fact]
        public void ASharedChannelAndADataChannelAreCreatedListedAndDeleted()
        {
            string title = "Data " + Guid.NewGuid().ToString("N").Substring(0, 6);
            int sourceId = 0, sharedId = 0, dataId = 0;
            bool sharedDeleted = false, dataDeleted = false;
            var failures = ConsoleDriver.Run(async run =>
            {
                sourceId = Globals.CurrentSession.DataReader.GetCache<DeviceChannel>().Values.First().Id;
                var shared = await OpenPage<SharedChannelsTableViewModel>(run, ViewType.SharedChannels);
                shared.SetSelectedItems(new SharedChannelsTableItem[0]);
                run.Answer = form =>
                {
                    var dialog = (SharedChannelDialogViewModel)((ViewDialogForm)form).ViewModel;
                    var page = dialog.SharedChannelViewModel.SharedChannelDetailViewModel;
                    page.SourceChannel.Value = sourceId;
                    page.Url = "rtmp://localhost/live";
                    dialog.OkCommand.Execute(null);
                };
                shared.Actions.First(x => x.ActionType == UserActionType.Create).Execute(null);
                sharedId = await CreatedThenDeleted(run, shared, x => x.SharedChannel?.SourceId == sourceId, CSObjectTypes.SharedChannel,
                    id => sharedDeleted = Globals.CurrentSession.DataReader.GetCachedItem<SharedChannel>(id) == null);

                var data = await OpenPage<DataChannelsTableViewModel>(run, ViewType.DataChannels);
                data.SetSelectedItems(new DataChannelsTableItem[0]);
                run.Answer = form => Save(form, title);
                data.Actions.First(x => x.ActionType == UserActionType.Create && x.IsDefault).Execute(null);
                dataId = await CreatedThenDeleted(run, data, x => x.Title == title, CSObjectTypes.DataChannel,
                    id => dataDeleted = Globals.CurrentSession.DataReader.GetCachedItem<DataChannel>(id) == null);
            });

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            Assert.True(sharedId != 0, "the new shared channel is not listed");
            Assert.True(sharedDeleted, "the deleted shared channel still reads back");
            Assert.True(dataId != 0, "the new data channel is not listed");
            Assert.True(dataDeleted, "the deleted data channel still reads back");
        }

        /// <summary>
        /// The id of the row that the page lists after the create (0 when none), which the page's delete action,
        /// answered Yes, then takes off; checkDeleted runs on the reloaded cache.
        /// </summary>
        private static async Task<int> CreatedThenDeleted<T>(ConsoleRun run, BaseCsObjectTableViewModel<T> table, Func<T, bool> isNew,
            CSObjectTypes kind, Action<int> checkDeleted) where T : class, IBaseCsObjectTableItem
        {
            await table.RefreshAsync();
            var row = table.Items.FirstOrDefault(isNew);
            if (row == null)
            {
                return 0;
            }

            table.SetSelectedItems(new[] { row });
            run.Answer = form => form.DialogResult = DialogResult.Yes;
            table.Actions.First(x => x.ActionType == UserActionType.Delete).Execute(null);
            for (var i = 0; i < 50 && table.Items.Any(x => x.Id == row.Id); i++)
            {
                await Task.Delay(100);
            }

            await Globals.CurrentSession.DataReader.RefreshAsync(new[] { kind });
            checkDeleted(row.Id);
            return row.Id;
        }
    }
}
