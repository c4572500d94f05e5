/*
 * Creates a two-channel device through the Devices page and records the channels the Channels page
 * shows for it. It then deletes the device, answering the dependency dialog and the question with
 * Yes, and reads the Channels page again. The model selector is answered by a DialogShowing
 * handler, and the detail and delete dialogs by run.Answer. Until polls for the asynchronous
 * creation and deletion, and Page finds a detail page's view model by type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Device;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Channels;
using Garvanex.Shell.Views.TableViews.Configuration.Devices;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence: what a page's delete takes off the server with the objects it deletes.
    /// </summary>
    public class DeleteTests
    {
        /// <summary>
        /// A two-channel device made with the Devices page's New and deleted with its Delete (the dependency dialog and
        /// the question answered Yes) leaves none of its channels on the Channels page (they stayed, not attached).
        /// </summary>
        [Fact]
        public void ADeletedDeviceLeavesNoneOfItsChannels()
        {
            string title = "Lobby " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Both lists stay null if Run fails before it reaches them.
            List<string> created = null, left = null;
            // The model selector that the device dialog's model button opens: the two-channel encoder is picked with OK.
            EventHandler<DialogUtils.DialogShowingEventArgs> pick = (sender, e) =>
            {
                if ((e.Form as ViewDialogForm)?.ViewModel is ModelSelectorViewModel models)
                {
                    // Single throws if no model, or more than one, has this display title.
                    models.Current = models.Items.Single(x => x.GetDisplayTitle() == "Generic Two-channel video encoder");
                    models.OkCommand.Execute(null);
                    e.Cancel = true;
                }
            };
            DialogUtils.DialogShowing += pick;
            try
            {
                var failures = ConsoleDriver.Run(async run =>
                {
                    var devices = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                    run.Answer = form =>
                    {
                        var device = (ICSObjectViewModel)((ViewDialogForm)form).ViewModel;
                        var details = Page<DeviceDetailViewModel>(device);
                        details.Title = title;
                        details.SelectDeviceModelCommand.Execute(null);
                        Page<NetworkPageDetailViewModel>(device).Host = "192.0.2.30";
                        device.OkCommand.Execute(null);
                    };
                    devices.Actions.First(x => x.ActionType == UserActionType.Create && x.IsDefault).Execute(null);
                    // The new row appears asynchronously, so it is polled for before the Channels
                    // page is read.
                    await Until(() => devices.Items.Any(x => x.Title == title));
                    var channels = await OpenPage<ChannelsTableViewModel>(run, ViewType.Channels);
                    // Channels are matched by the device title as a prefix, and the test expects
                    // "<title> - 1" and "<title> - 2".
                    created = channels.Items.Where(x => x.Title.StartsWith(title)).Select(x => x.Title).ToList();

                    // The Devices page is opened again so the table is fresh before selection.
                    devices = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                    devices.SetSelectedItems(devices.Items.Where(x => x.Title == title).ToList());
                    // The first answer takes the dependency dialog and sets the answer for the
                    // question that follows. If only one dialog comes, the second answer stays set
                    // and the null check after the delete fails.
                    run.Answer = dependencies =>
                    {
                        dependencies.DialogResult = DialogResult.Yes;
                        run.Answer = question => question.DialogResult = DialogResult.Yes;
                    };
                    devices.Actions.First(x => x.ActionType == UserActionType.Delete).Execute(null);
                    await Until(() => devices.Items.All(x => x.Title != title));
                    Assert.True(run.Answer == null, "the delete asked one question, not the dependency dialog and the question");

                    channels = await OpenPage<ChannelsTableViewModel>(run, ViewType.Channels);
                    // A channel that is left over is marked when not attached, so a failure shows
                    // its state. The test expects none at all.
                    left = channels.Items.Where(x => x.Title.StartsWith(title)).Select(x => x.Title + (x.IsAttached ? string.Empty : " (not attached)")).ToList();
                });

                Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            }
            finally
            {
                DialogUtils.DialogShowing -= pick;
            }

            Assert.Equal(new[] { title + " - 1", title + " - 2" }, created);
            Assert.Empty(left);
        }

        /// <summary>
        /// Polls up to 100 times, 100 ms apart, which is about ten seconds. It returns quietly on
        /// timeout, so the lookup or assertion that follows is what fails.
        /// </summary>
        private static async Task Until(Func<bool> done)
        {
            for (var i = 0; i < 100 && !done(); i++)
            {
                await Task.Delay(100);
            }
        }

        /// <summary>
        /// Returns the first page view model of type T, and First throws if the dialog has none.
        /// </summary>
        private static T Page<T>(ICSObjectViewModel viewModel) => viewModel.PageViewModelInfos.Values.Select(x => x.ViewModel).OfType<T>().First();
    }
}
