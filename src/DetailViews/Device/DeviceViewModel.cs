using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using static Garvanex.Controls.UiGlobals;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews;
using VMSManagedDevices.Serialization;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// ViewModel class for managing the pages of device.
    /// </summary>
    public class DeviceViewModel : ResourceViewModel<CentralServer.Device>
    {
        /// <summary>
        /// Configuration dictionary.
        /// </summary>
        private IDictionary<string, object> _configuration;

        /// <summary>
        /// The device.
        /// </summary>
        private CentralServer.Device _device;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceViewModel"/> class.
        /// </summary>
        public DeviceViewModel()
            : base(DatabaseType.ManagedCenterCore)
        {
            // The Details page is registered first. The other pages' visibility checks read
            // DeviceDetailViewModel, which is that page's view model, and return false while it
            // has no DeviceModel.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DeviceNetwork)
            {
                IsVisibleDelegate = () => DeviceDetailViewModel.DeviceModel != null && DeviceDetailViewModel.DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.Network)
            });

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DeviceUriBased)
            {
                IsVisibleDelegate = () => DeviceDetailViewModel.DeviceModel != null &&
                                          DeviceDetailViewModel.DeviceModel.Capabilities.HasFlag(DeviceModelCapabilities.UriBasedCommandsSupported)
            });

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DeviceChannels)
            {
                IsVisibleDelegate = () => DeviceDetailViewModel.DeviceModel != null
            });
            
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DeviceOnvif)
            {
                IsVisibleDelegate = () => DeviceDetailViewModel.DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.DeviceOnvif) == true
            });

            // Plugin pages are loaded and shown only when the device model's DataDictionary has
            // the plugin's feature key.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DeviceMobotixVaxAlprOnvifPlugin)
            {
                IsLoadableDelegate = () => DeviceDetailViewModel.DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.DeviceMobotixVaxAlprOnvifPlugin) == true,
                IsVisibleDelegate = () => DeviceDetailViewModel.DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.DeviceMobotixVaxAlprOnvifPlugin) == true
            });

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DevicePanasonicAiRelayMapping)
            {
                IsLoadableDelegate = () => DeviceDetailViewModel.DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.DevicePanasonicAiRelayMapping) == true,
                IsVisibleDelegate = () => DeviceDetailViewModel.DeviceModel?.DataDictionary?.ContainsKey(DeviceModelFeature.DevicePanasonicAiRelayMapping) == true
            });
        }

        /// <summary>
        /// Gets the device detail view model.
        /// </summary>
        /// <value>The device detail view model.</value>
        public DeviceDetailViewModel DeviceDetailViewModel
        {
            // The cast throws if the Details page was given a view model of another type.
            get { return (DeviceDetailViewModel) PageViewModelInfos[PageViewType.Details].ViewModel; }
        }

        /// <summary>
        /// Gets the network page detail view model.
        /// </summary>
        /// <value>The network page detail view model.</value>
        public NetworkPageDetailViewModel NetworkPageDetailViewModel
        {
            get { return (NetworkPageDetailViewModel) PageViewModelInfos[PageViewType.DeviceNetwork].ViewModel; }
        }

        /// <summary>
        /// Ensures all changes are saved.
        /// NOTE: This method can be async because it can ask user to choose apply changes.
        /// </summary>
        /// <returns>Task{Boolean}.</returns>
        /// <remarks>
        /// It asks the user for apply changes if a page has unapplied changes.
        /// </remarks>
        public async Task<bool> EnsureChanges()
        {
            // Returns true at once when nothing is changed, without asking the user.
            if (IsChanged == false)
            {
                return true;
            }

            // Any answer other than Yes, including Cancel, returns false and applies nothing.
            if (DialogUtils.ShowApplyChanges() != System.Windows.Forms.DialogResult.Yes)
            {
                return false;
            }

            if (ApplyChanges(true) == false)
            {
                return false;
            }
            // Returns only after a pause of 500 ms that follows a successful apply.
            await Task.Delay(500);
            return true;
        }

        /// <summary>
        /// Gets the device configuration definitions.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <param name="maxRetryCount">The maximum retry count.</param>
        /// <param name="token">The token.</param>
        /// <returns>DeviceConfigurationDefinitions.</returns>
        public async Task<DeviceConfigurationDefinitions> GetDeviceConfigurationDefinitions(CentralServer.Device device, int maxRetryCount, CancellationToken token)
        {
            // A device with ParentId 0 has no server connection to ask, so it yields null.
            // GetNewItem fills ParentId for new devices.
            if (device.ParentId == 0)
            {
                return null;
            }

            try
            {
                var step = new AutoIncrementalStep(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(5));
                var retryCount = 1;

                var connection = await Globals.GetConnectionAsync(device.ParentId);
                // The connection reference is held for the whole retry loop and released on every
                // exit.
                using (connection.UseRef())
                {
                    await connection.EnsureConnectionAsync(token);

                    if (token.IsCancellationRequested)
                    {
                        return null;
                    }

                    // The loop exits only by returning a result or by cancellation. Failures on
                    // attempts 1 to maxRetryCount - 1 are swallowed and retried. The failure on
                    // attempt maxRetryCount reaches the outer catch and gives null. A
                    // maxRetryCount below 1 never matches, so retries go on until the token is
                    // cancelled.
                    while (true)
                    {
                        try
                        {
                            return await connection.DataManager.DoAsync(session => session.GetDeviceConfigurationDefinitions(device.Id, DeviceConfigurationDefinitions.DefinitionFlags.GetTemplatesOnly), token);
                        }
                        catch (Exception) when (retryCount != maxRetryCount)
                        {
                            // Empty
                        }

                        // The wait comes from step and grows after each delay. A cancelled delay
                        // throws, and the outer catch turns that into null.
                        await Task.Delay(step.Step, token);
                        step.Increment();
                        retryCount++;

                        if (token.IsCancellationRequested)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Gets the actions that are displayed on the device related items table view.
        /// </summary>
        /// <returns>The list of the actions.</returns>
        public override IList<UserAction> GetRelatedItemsActions()
        {
            // Returns null rather than a list when pending changes are not applied.
            if (EnsureChangesApplied() == false)
            {
                return null;
            }

            var list = GetDeviceChannels(_device)
                .Select(CreateEditRelatedObjectAction)
                .ToList();

            // A device with no channels still shows one entry, the "no related object" action.
            if (list.Count == 0)
            {
                list.Add(CreateNoRelatedObjectAction());
            }

            return list;
        }

        /// <summary>
        /// Before the load.
        /// </summary>
        protected override void BeforeLoad()
        {
            // Both caches are refreshed because GetDeviceChannels reads channels from the
            // DeviceChannel cache.
            Globals.CurrentSession.DataReader.Refresh(new[]
            {
                CSObjectTypes.Device,
                CSObjectTypes.DeviceChannel
            });
        }

        /// <summary>
        /// Begins the save.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="request">The request.</param>
        protected override void BeginSave(CentralServer.Device resource, UpdateRequest request)
        {
            // A new map is made for every save. Pages that implement IConfigurationMapUpdater add
            // to it in OnSavePage, and FinalizeSave serializes it.
            _configuration = new Dictionary<string, object>();
        }

        /// <summary>
        /// Finalizes the save.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <param name="updateRequest">The update request.</param>
        protected override void FinalizeSave(CentralServer.Device resource, UpdateRequest updateRequest)
        {
            // A null or empty map stores a null Configuration rather than an empty serialized map.
            resource.Configuration = _configuration != null && _configuration.Any()
                    ? ConfigSerializer.Default.Serialize(_configuration)
                    : null;
        }

        /// <summary>
        /// Creates a new instance of the resource model using current state.
        /// </summary>
        /// <returns>The new instance of the resource model. <c>null</c> value is returned when the resource can not be retrieved.</returns>
        protected override CentralServer.Device GetNewItem()
        {
            var device = base.GetNewItem();

            // New devices belong to the server of the current session.
            // GetDeviceConfigurationDefinitions relies on this ParentId.
            device.ParentId = Globals.CurrentSession.Server.Id;

            return device;
        }

        /// <summary>
        /// Loads the specified resource into the view model properties.
        /// </summary>
        /// <param name="resource">The resource to be loaded.</param>
        /// <param name="response">The response.</param>
        protected override void Load(CentralServer.Device resource, ObjectResult response)
        {
            // Related channels are later looked up through _device, the value taken here at load.
            _device = resource.CloneEx();

            // Unsaved devices have no channels, so the related items list is hidden for them.
            ShowRelatedItems = !resource.IsNew();

            UpdateState();
        }


        /// <summary>
        /// Ons the save page.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="resource">The resource.</param>
        /// <param name="updateRequest">The update request.</param>
        protected override void OnSavePage(ICscPageViewModel page, CentralServer.Device resource, UpdateRequest updateRequest)
        {
            (page as IConfigurationMapUpdater)?.Update(_configuration);
        }

        /// <summary>
        /// Gets the device channels in edit history.
        /// </summary>
        /// <param name="device">The device.</param>
        /// <returns>The device channels.</returns>
        private IList<DeviceChannel> GetDeviceChannels(CentralServer.Device device)
        {
            var list = new List<DeviceChannel>();

            // A new device gets an empty list, and GetRelatedItemsActions then shows its
            // placeholder action.
            if (_device.IsNew() == false)
            {
                var cache = Globals.CurrentSession.DataReader.GetCache<DeviceChannel>();
                // Channels are grouped by ParentId. A channel's parent is its device, so
                // lookup[device.Id] gives that device's channels, or none.
                var lookup = cache.Values.ToLookup(x => x.ParentId);

                foreach (var dc in lookup[device.Id])
                {
                    var channel = cache[dc.Id];
                    list.Add(channel);
                }
            }

            // Sorted by Title with the UI string comparer, so the actions appear in display order.
            list = list.OrderBy(x => x.Title, Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer).ToList();
            return list;
        }
    }
}
