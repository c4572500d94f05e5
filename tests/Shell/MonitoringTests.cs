/*
 * Checks that objects saved through console dialogs show up as the server reports them: a local
 * directory added in the server's storage properties, and the channel of a new camera. Each test
 * drives dialogs through run.Answer and the local Nested, then reads a monitoring page or the data
 * reader's cache, and asserts after Run returns with no failures. This Nested answers every newly
 * visible ViewDialogForm, whether or not it is modal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Device;
using Garvanex.Shell.Views.DetailViews.Storage;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Devices;
using Garvanex.Shell.Views.TableViews.Monitoring.Storages;
using Xunit;
using static Garvanex.Shell.Tests.Shell.ConsoleDriver;

namespace Garvanex.Shell.Tests.Shell
{
    /// <summary>
    /// Behind the licence, what the console saves shows on its monitoring pages as the server reports it.
    /// </summary>
    public class MonitoringTests
    {
        /// <summary>
        /// A local directory added in the server's storage properties (New local directory, Apply, OK, OK) lists on
        /// Monitoring → Storages with its path and the free space of its disk.
        /// </summary>
        [Fact]
        public void ADirectoryAddedToTheServersStorageListsWithItsFreeSpace()
        {
            // Both are set inside Run and checked afterwards; a null row fails the assertion with
            // the path in its message.
            string path = null;
            StoragesTableItem row = null;
            Assert.Empty(Run(async run =>
            {
                run.Answer = form =>
                {
                    var server = (ICSObjectViewModel)((ViewDialogForm)form).ViewModel;
                    // The first storage page among the server dialog's pages opens the storage
                    // properties.
                    var storage = server.PageViewModelInfos.Values.Select(x => x.ViewModel).OfType<Views.DetailViews.Server.StorageViewModel>().First();
                    Nested(() => storage.OpenStoragePropertiesCommand.Execute(null), dialog =>
                    {
                        var properties = (StorageDialogViewModel)dialog.ViewModel;
                        var directories = properties.MultiPageViewModel.Pages.OfType<DirectoriesPageViewModel>().First();
                        // Creating the local directory fills the editor, so the path is read
                        // before Apply and later matched against the monitoring rows.
                        directories.TableViewModel.CreateLocalDirectoryCommand.Execute(null);
                        path = directories.EditorViewModel.Path;
                        directories.EditorViewModel.ApplyCommand.Execute(null);
                        // OK on the properties closes them, and Nested returns; the server dialog
                        // is then confirmed with its own OK.
                        properties.OkCommand.Execute(null);
                    });
                    server.OkCommand.Execute(null);
                };
                // Opens the first cached server for editing, which shows the dialog answered
                // above.
                Utils.EditCSObject(Globals.CurrentSession.DataReader.GetCache<Server>().Values.First());
                // Yields null when no row has the path, instead of throwing.
                row = (await OpenPage<StoragesTableViewModel>(run, ViewType.MonitorStorages)).Items.FirstOrDefault(x => x.Path == path);
            }));

            // With a null row the lifted comparison is false, so a missing row and bad free space
            // fail the same check.
            Assert.True(row?.FreeSpace > 0 && row.FreeSpace <= row.TotalSpace, "no row with the free space of " + path);
        }

        /// <summary>
        /// A camera made with the devices page's New device (a model chosen, a host typed, OK) has its channel on the
        /// device's server.
        /// </summary>
        [Fact]
        public void ANewDevicesChannelReadsBackItsServer()
        {
            // The unique title lets the polling loop find this run's device among the others in
            // the cache.
            var title = "Gate " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Device device = null;
            DeviceChannel channel = null;
            Assert.Empty(Run(async run =>
            {
                var devices = await OpenPage<DevicesTableViewModel>(run, ViewType.Devices);
                run.Answer = form =>
                {
                    var detail = (DeviceViewModel)((ViewDialogForm)form).ViewModel;
                    Nested(() => detail.DeviceDetailViewModel.SelectDeviceModelCommand.Execute(null), dialog =>
                    {
                        var models = (ModelSelectorViewModel)dialog.ViewModel;
                        // First throws if no model has the Camera capability.
                        models.Current = models.Items.First(x => x.Capabilities.HasFlag(DeviceModelCapabilities.Camera));
                        models.OkCommand.Execute(null);
                    });
                    detail.NetworkPageDetailViewModel.Host = "gate.example";
                    // Host and model are set before Save, which saves the device under the unique
                    // title.
                    Save(form, title);
                };
                // Among the Create actions, picks the one whose text is the device type's new-item
                // title.
                devices.Actions.First(x => x.ActionType == UserActionType.Create && x.Text == ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.Device).NewItemCommandTitle).Execute(null);
                // Polls up to 50 times at 100 ms, refreshing the device and channel caches each
                // time, and stops once the titled device appears.
                for (var i = 0; i < 50 && device == null; i++)
                {
                    await Task.Delay(100);
                    await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.Device, CSObjectTypes.DeviceChannel });
                    device = Globals.CurrentSession.DataReader.GetCache<Device>().Values.FirstOrDefault(x => x.Title == title);
                }

                // device?.Id keeps a missing device from throwing here; the assertion below then
                // reports it.
                channel = Globals.CurrentSession.DataReader.GetCache<DeviceChannel>().Values.FirstOrDefault(x => x.ParentId == device?.Id);
            }));

            // A zero ServerId counts as a channel that stands on no server.
            Assert.True(channel != null && channel.ServerId != 0, "the new device has no channel, or it stands on no server");
            // The device's ParentId is taken as its server, and the channel must stand on that
            // same server.
            Assert.Equal(device.ParentId, channel.ServerId);
        }

        /// <summary>
        /// Runs the body, which shows a dialog over the one being answered, and answers that dialog once it shows.
        /// </summary>
        private static void Nested(System.Action body, System.Action<ViewDialogForm> answer)
        {
            // Forms open before body are never answered, and each new ViewDialogForm is answered
            // once, whether or not it is modal.
            var shown = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) => Application.OpenForms.OfType<ViewDialogForm>().Where(x => x.Visible && shown.Add(x)).ToList().ForEach(answer);
                timer.Start();
                body();
            }
        }
    }
}
