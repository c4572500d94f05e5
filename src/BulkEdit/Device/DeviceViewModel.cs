/*
 * Builds a two-page bulk editor for several devices, with a details page and a network page, each
 * tied to a nav bar item. Load clones the devices, reads the values they all share into BulkData,
 * and shows the network page only when some device has the network capability. Save creates
 * SaveBulkData before the base save runs. Apply asks for confirmation, writes SaveBulkData onto
 * the clones and sends one update request for all of them. Load must run before Save, and Save
 * before Apply, because the helper, BulkData and SaveBulkData are created there.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Data;
using Garvanex.Controls.NavBar;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Extensions;
using Csc.Views;
using Csc.Infrastructure.Bindings;
using System;
using System.Windows.Forms;
using Garvanex.Shell.Views.Common;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.BulkEdit.Device
{

    public class DeviceViewModel : MultiPageViewModel
    {
        #region Fields

        /// <summary>
        /// Replaced on every Load; it holds both the caller's device list and the clones that get
        /// edited and sent.
        /// </summary>
        private DeviceBulkDataHelper _bulkDataHelper;

        #endregion

        public DeviceViewModel()
        {
            Groups.Add(new NavBarGroupViewModel
            {
                Image = ImageHelper.GetImage16(ImageType.Device),
                Text = Resources.BulkEdit,
            });

            Items.Add(new NavBarItemViewModel
            {
                Image = ImageHelper.GetImage16(ImageType.DeviceDetails),
                Text = Resources.DeviceView_DeviceView_Details,
                Group = Groups[0],
                Value = 0
            });

            // The nav item's Value of 0 matches this page's index in Pages, and 1 matches the
            // network page.
            Pages.Add(DeviceDetailViewModel = new DeviceDetailViewModel(this)
            {
                NavBarItem = Items[0]
            });

            Items.Add(new NavBarItemViewModel
            {
                Text = Resources.GarvanexObjectView_GetDefaultViewInfo_Network,
                Image = ImageHelper.GetImage16(ImageType.Network),
                Group = Groups[0],
                Value = 1
            });

            Pages.Add(NetworkPageDetailViewModel = new NetworkPageDetailViewModel(this)
            {
                NavBarItem = Items[1]
            });

            RegisterSubModel(() => DeviceDetailViewModel);
            RegisterSubModel(() => NetworkPageDetailViewModel);
        }

        public DeviceDetailViewModel DeviceDetailViewModel { get; private set; }
        public NetworkPageDetailViewModel NetworkPageDetailViewModel { get; private set; }
        public DeviceBulkData BulkData { get; private set; }
        public DeviceBulkData SaveBulkData { get; private set; }

        public void Load(IList<CentralServer.Device> devices)
        {
            // A new helper drops any edits made to the clones of an earlier load.
            _bulkDataHelper = new DeviceBulkDataHelper(devices);
            BulkData = _bulkDataHelper.Read();
            ((NavBarItemViewModel)Items[1]).IsVisible = BulkData.IsNetwork;
            Load();
        }

        public override void Save()
        {
            // Only IsNetwork is carried over here; the other fields start null, which
            // UpdateObjects treats as leaving each device's own value in place.
            SaveBulkData = new DeviceBulkData
            {
                IsNetwork = BulkData.IsNetwork
            };
            base.Save();
        }

        public override bool Apply()
        {
            try
            {
                var result = DialogUtils.ShowConfirmation(Resources.BulkEdit_ConfirmationQuestion,
                    Resources.BulkEdit_ConfirmationInfo, Resources.BulkEdit, MessageBoxIcon.Question,
                    "{F6BCF80C-3427-47F5-BAC9-E74F5A6E240A}");
                // Any answer but Yes leaves the devices untouched.
                if (result != DialogResult.Yes)
                {
                    return false;
                }

                var updateResult = Utils.UpdateObjects(CreateUpdateRequest());
                // A null result or any nonzero ErrorCode counts as failure.
                return updateResult != null && updateResult.ErrorCode == 0;
            }
            catch (Exception ex)
            {
                // Errors from building the request or from the update call end up here and are
                // reported the same way.
                DialogUtils.ShowError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Edits the clones in place, then adds one update object per device in list order.
        /// </summary>
        protected virtual UpdateRequest CreateUpdateRequest()
        {
            _bulkDataHelper.UpdateObjects(SaveBulkData);
            var request = new UpdateRequest();
            foreach (var device in _bulkDataHelper.Devices)
            {
                request.UpdateRequestObjects.Add(device.ToUpdateRequestObject());
            }

            return request;
        }

        /// <summary>
        /// Edits are made on clones so the caller's devices stay unchanged; clone i always pairs
        /// with source device i.
        /// </summary>
        private class DeviceBulkDataHelper
        {
            private readonly IList<CentralServer.Device> _source;
            private List<CentralServer.Device> _clone;

            public DeviceBulkDataHelper(IList<CentralServer.Device> devices)
            {
                _source = devices;
                Reset();
            }

            public IList<CentralServer.Device> Devices => _clone;

            public void Reset()
            {
                _clone = new List<CentralServer.Device>(_source.Select(device => (CentralServer.Device)device.Clone()));
            }

            public DeviceBulkData Read()
            {
                // Each shared field is set only when all devices agree, otherwise null; for
                // example, parents 5, 5, 7 give ParentId null. An empty list returns only Count 0.
                var data = new DeviceBulkData { Count = _clone.Count };
                if (_clone.Count == 0)
                {
                    return data;
                }

                var first = _clone.First();
                data.ModelId = _clone.All(x => x.ModelId == first.ModelId) ? (int?)first.ModelId : null;
                data.ParentId = _clone.All(x => x.ParentId == first.ParentId) ? (int?)first.ParentId : null;
                // True when at least one device lacks ContainDevice, since UpdateObjects skips the
                // parent change for devices that have that flag.
                data.CanChangeParentId = _clone.Any(x => !x.ConfigFlags.HasAnyFlag(DeviceModelCapabilities.ContainDevice));

                var networkDevices = _clone.Where(x => x.ConfigFlags.HasAnyFlag(DeviceModelCapabilities.Network)).ToList();
                // Zero when the first device has no model, and then ChannelCount and
                // CanChangeModel keep their defaults; counts 8, 8, 4 also leave them unset.
                var channelCount = first.GetDeviceModel()?.ChannelCount ?? 0;
                if (channelCount != 0 && _clone.All(x => x.GetDeviceModel()?.ChannelCount == channelCount))
                {
                    data.ChannelCount = channelCount;
                    // False only when some device has ContainDevice and some device, not
                    // necessarily the same one, has ConfigurableChannel.
                    data.CanChangeModel = !_clone.Any(x => x.ConfigFlags.HasFlag(DeviceModelCapabilities.ContainDevice)) ||
                                          !_clone.Any(x => x.ConfigFlags.HasFlag(DeviceModelCapabilities.ConfigurableChannel));
                }

                // Network values come only from network-capable devices, so non-network devices in
                // the selection do not turn these fields to null.
                if (!networkDevices.Any())
                {
                    return data;
                }

                data.IsNetwork = true;
                var firstNetworkDevice = networkDevices.First();
                data.Host = networkDevices.All(x => x.Host == firstNetworkDevice.Host) ? firstNetworkDevice.Host : null;
                data.Port = networkDevices.All(x => x.Port == firstNetworkDevice.Port) ? (int?)firstNetworkDevice.Port : null;
                data.SecureConnection = networkDevices.All(x => x.Secure == firstNetworkDevice.Secure) ? (bool?)firstNetworkDevice.Secure : null;
                data.Username = networkDevices.All(x => x.Username == firstNetworkDevice.Username) ? firstNetworkDevice.Username : null;
                return data;
            }

            public void UpdateObjects(DeviceBulkData data)
            {
                // A model id that is missing from the system cache yields null, so no device's
                // model changes.
                var modelWrapper = data.ModelId == null
                    ? null
                    : Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>(DatabaseType.System)
                        .GetValueOrDefault(data.ModelId.Value);
                // Indexing the source by the clone's position relies on Reset copying the list in
                // order.
                for (var i = 0; i < _clone.Count; i++)
                {
                    var clone = _clone[i];
                    var source = _source[i];
                    // Uses the flags from before any model change below.
                    if (data.ParentId != null && !clone.ConfigFlags.HasAnyFlag(DeviceModelCapabilities.ContainDevice))
                    {
                        clone.ParentId = data.ParentId.Value;
                    }

                    if (modelWrapper != null)
                    {
                        clone.ModelId = modelWrapper.Id;
                        clone.ConfigFlags = modelWrapper.Capabilities;

                        // Configuration is reset to the model default only when the model really
                        // differs from the stored one, so choosing the same model keeps the
                        // existing configuration.
                        if (clone.ModelId != source.ModelId)
                        {
                            clone.UpdateDeviceConfigurationJsonDefault(modelWrapper);
                        }
                    }

                    // Uses the flags after the model change, so a device moved to a network model
                    // also gets the network values.
                    if (data.IsNetwork && clone.ConfigFlags.HasAnyFlag(DeviceModelCapabilities.Network))
                    {
                        // Null or absent values mean keep the device's own setting.
                        if (data.Host != null)
                        {
                            clone.Host = data.Host;
                        }

                        if (data.Port.HasValue)
                        {
                            clone.Port = data.Port.Value;
                        }

                        if (data.SecureConnection.HasValue)
                        {
                            clone.Secure = data.SecureConnection.Value;
                        }

                        if (data.Username != null)
                        {
                            clone.Username = data.Username;
                        }

                        if (data.Password != null)
                        {
                            clone.Password = data.Password;
                        }
                    }
                }
            }
        }
    }
}
