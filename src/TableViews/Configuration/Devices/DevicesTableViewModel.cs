/*
 * Presents devices and device groups from the central server as a table, with filters by item type
 * and feature-gated categories, actions for creating, editing, copying and discovering devices,
 * and navigation to channels. GetResourceData fetches server data and compares it with the
 * snapshot from the previous call; on a match it reuses the earlier sorted list and reports no
 * changes, otherwise it rebuilds, sorts and stores a new snapshot. Selection changes switch the
 * edit action's caption between single and bulk edit. Editing more than one selection opens a bulk
 * device dialog instead of the base editor. Device-creating commands first check the session's
 * free channel count and show a warning when it is too low.
 */
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.BulkEdit.Device;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Views.TableViews.Configuration.Devices
{
    [Id("{C50BDB7E-9BF6-45F1-BE9D-9B88C151A73F}")]
    public class DevicesTableViewModel : ConfigurationResourceTableViewModel<DevicesTableItem>
    {
        #region Fields

        /// <summary>
        /// Assigned once in the constructor so that the selection handler can change this action's
        /// caption later.
        /// </summary>
        private readonly UserAction _editAction;
        /// <summary>
        /// Holds the server data and the sorted items built from it on the previous fetch. It is
        /// reset to null when the server returns no data.
        /// </summary>
        private ItemsSnapshot _lastResult;

        #endregion

        #region Construction

        public DevicesTableViewModel()
            : base(true, true)
        {
            // Each filter pairs a visibility predicate with a text formatter that receives the
            // count of matching items.
            Filters.Add(new TableFilter<DevicesTableItem>
            {
                GetIsVisible = x => (x.ItemType == CentralServer.ResourceType.DeviceGroup),
                ComposeText = (count) => string.Format(Properties.Resources.DevicesTableViewModel_Filters_DeviceGroup_Format, count)
            });
            Filters.Add(new TableFilter<DevicesTableItem>
            {
                GetIsVisible = x => (x.ItemType == CentralServer.ResourceType.Device),
                ComposeText = (count) => string.Format(Properties.Resources.DevicesTableViewModel_Filters_Device_Format, count)
            });

            // The replication filter exists only when the PressureTransducer feature is enabled.
            if (Globals.Features.Contains(Feature.PressureTransducer))
            {
                Filters.Add(new TableFilter<DevicesTableItem>
                {
                    GetIsVisible = x => (x.IsReplication),
                    ComposeText = (count) => string.Format(Properties.Resources.DevicesTableViewModel_Filters_IsReplication_Format, count)
                });
            }

            if (Globals.Features.Contains(Feature.DeviceParent))
            {
                // The && short-circuits, so the cast to CentralServer.Device runs only for Device
                // items. Groups never reach it.
                Filters.Add(new TableFilter<DevicesTableItem>
                {
                    GetIsVisible = x => (x.ItemType == CentralServer.ResourceType.Device && ((CentralServer.Device)x.Resource).ParentId == 0),
                    ComposeText = (count) => string.Format(Properties.Resources.DevicesTableViewModel_Filters_DeviceNoParentId_Format, count)
                });
            }

            AddRootObjectsFilter(new[] { CentralServer.ResourceType.DeviceGroup });

            // Default create action. Its restrictions list the Device and Channel object types.
            Actions.Add(new UserAction(ExecuteCreateDeviceCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CentralServer.CSObjectTypes.Device).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions = { new ObjectTypesRestriction(new[] { CentralServer.CSObjectTypes.Device, CentralServer.CSObjectTypes.Channel }) }
            });
            Actions.Add(new UserAction(ExecuteCreateGroupCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CentralServer.CSObjectTypes.DeviceGroup).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                Restrictions = { new ObjectTypesRestriction(new[] { CentralServer.CSObjectTypes.DeviceGroup }) }
            });


            // This block and the next test the same feature flag, so the multi-IP and copy actions
            // appear or are absent together.
            if (Globals.Features.Contains(Feature.DevicesMultiCreate))
            {
                Actions.Add(new UserAction(ExecuteCreateMultipleIpDevicesCommand)
                {
                    Text = Properties.Resources.DevicesTableViewModel_Actions_CreateMultipleIpDevices_Text,
                    ActionType = UserActionType.Create,
                    Restrictions = { new ObjectTypesRestriction(new[] { CentralServer.CSObjectTypes.Device, CentralServer.CSObjectTypes.Channel }) }
                });
            }


            if (Globals.Features.Contains(Feature.DevicesMultiCreate))
            {
                Actions.Add(new UserAction(ExecuteCreateCopyDeviceCommand, CanExecuteCreateCopyDeviceCommand)
                {
                    Text = Properties.Resources.DevicesTableViewModel_Actions_CreateCopyDevice_Text,
                    ActionType = UserActionType.Create,
                    Restrictions = { new ObjectTypesRestriction(new[] { CentralServer.CSObjectTypes.Device, CentralServer.CSObjectTypes.Channel }) }
                });
            }
            Actions.Add(new UserAction(ExecutePerformDeviceAutodiscoveryCommand)
            {
                Text = Properties.Resources.DevicesTableViewModel_Actions_DeviceAutodiscovery_Text,
                ActionType = UserActionType.Create,
                Restrictions = { new ObjectTypesRestriction(new[] { CentralServer.CSObjectTypes.Device, CentralServer.CSObjectTypes.Channel }) }
            });

            // Keeps the returned action so DevicesTableViewModel_SelectedItemsChanged can retitle
            // it.
            _editAction = AddDefaultEditAction();
            AddAssignGroupAction(CentralServer.ResourceType.Device);
            AddRemoveFromGroupAction();
            Actions.Add(new UserAction(ExecuteNavigateToChannelsCommand, CanExecuteNavigateToChannelsCommand)
            {
                Text = Properties.Resources.DevicesTableViewModel_Actions_NavigateToChannels_Text,
                ActionType = UserActionType.Navigation,
                Restrictions = { new UserPermissionsRestriction(CentralServer.AdminPermissions.ChannelsManage)}
            });
            AddDefaultDeleteAction();

            // Subscribed after _editAction is set, because the handler writes to that field.
            SelectedItemsChanged += DevicesTableViewModel_SelectedItemsChanged;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// With no selection the command is disabled, and with one it defers to the base rule. With
        /// several, every item must be a device that its own edit command accepts: selecting three
        /// items, one of them a group, disables it.
        /// </summary>
        protected override bool CanExecuteEditSelectedItemCommand()
        {
            if (SelectedCount == 0)
            {
                return false;
            }

            if (SelectedCount == 1)
            {
                return base.CanExecuteEditSelectedItemCommand();
            }

            // If any item is group the command is disabled.
            // If any item can't be edited because of RO properties the command is disabled.
            return !GetSelectedItems().Any(x => (x.ItemType != CentralServer.ResourceType.Device) || !GetEditCommandForItem(x).CanExecute(x));
        }

        /// <summary>
        /// With several items selected, CanExecuteEditSelectedItemCommand has ensured they are all
        /// devices. They are loaded together into one DevicesDialogViewModel, and the table
        /// refreshes only when the dialog reports success.
        /// </summary>
        protected override async void ExecuteEditSelectedItemCommand()
        {
            if (SelectedCount == 1)
            {
                base.ExecuteEditSelectedItemCommand();
            }
            else
            {


                var devices = GetSelectedItems().ToList().Select(x => x.Device).ToList();

                DeviceView deviceView = new DeviceView();
                DevicesDialogViewModel dialogViewModel = new DevicesDialogViewModel();
                deviceView.ViewModel = dialogViewModel;

                // The view model is attached to the view before the devices are loaded into it.
                dialogViewModel.DeviceViewModel.Load(devices);

                var result = DialogUtils.ShowDialogView(deviceView);

                if (result.IsSuccess)
                {
                    await RefreshAsync();
                }
            }
        }

        /// <summary>
        /// Also requests counters, states and servers, so the Match check below can notice changes
        /// in those as well, although only devices and groups become rows.
        /// </summary>
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var data = await GetServerDataAsync(new List<CentralServer.CSObjectTypes>
            {
                CentralServer.CSObjectTypes.Device,
                CentralServer.CSObjectTypes.DeviceGroup,
                CentralServer.CSObjectTypes.ResourceCounters,
                CentralServer.CSObjectTypes.ResourceStates,
                CentralServer.CSObjectTypes.Server
            },
                cancellationToken);

            // Read into a local before any branch can overwrite the field, so the comparison uses
            // the snapshot from the previous call.
            var lastResult = _lastResult;

            // Handle the situation where the data are not available if not online.
            if (data == null)
            {
                // Clearing the snapshot forces a full rebuild on the next successful fetch.
                _lastResult = null; 

                return null;
            }

            // When the data match, the already sorted list is returned unchanged, with HasChanges
            // false.
            if (lastResult != null && lastResult.Match(data))
            {
                return new GetDataResponse(lastResult.Items)
                {
                    IsSorted = true,
                    HasChanges = false
                };
            }

            // Get CentralServer.Device and CentralServer.DeviceGroup maps only.

            var deviceMap = data.GetReadOnlyEntityMap<CentralServer.Device>();
            var deviceGroupMap = data.GetReadOnlyEntityMap<CentralServer.DeviceGroup>();

            var items = new List<DevicesTableItem>();
            // Groups are added before devices, and Sort then reorders the list in place through
            // ref.
            items.AddRange(deviceGroupMap.Select(x => new DevicesTableItem(x.Value)));
            items.AddRange(deviceMap.Select(x => new DevicesTableItem(x.Value)));
            Sort(ref items);

            // Stores the new snapshot before returning, for the Match check on the next call.
            _lastResult = new ItemsSnapshot(data, items);


            return new GetDataResponse(items)
            {
                IsSorted = true
            };
        }

        #endregion

        #region Commands

        /// <summary>
        /// True when at least one selected device lacks the TcpServerConnection capability flag.
        /// Groups are ignored.
        /// </summary>
        private bool CanExecuteAssignServerCommand()
        {
            return (GetSelectedItems().Where(x => (x.ItemType == CentralServer.ResourceType.Device)).Any(x => !x.Device.ConfigFlags.HasAnyFlag(CentralServer.DeviceModelCapabilities.TcpServerConnection)));
        }



        private bool CanExecuteCreateCopyDeviceCommand()
        {
            return true;
        }



        /// <summary>
        /// Groups in the selection are ignored. One device plus two groups enables the command, but
        /// two devices disable it.
        /// </summary>
        private bool CanExecuteNavigateToChannelsCommand()
        {
            return (GetSelectedItems().Where(x => (x.ItemType == CentralServer.ResourceType.Device)).Count() == 1);
        }

        /// <summary>
        /// The caption switches to bulk edit only at two or more selected items. Zero and one both
        /// show the plain edit text.
        /// </summary>
        private void DevicesTableViewModel_SelectedItemsChanged(object sender, EventArgs e)
        {
            _editAction.Text = (SelectedCount < 2) ? Properties.Resources.DevicesTableViewModel_SelectedItemsChanged_Edit :
                Properties.Resources.DevicesTableViewModel_SelectedItemsChanged_BulkEdit;
        }

        /// <summary>
        /// Sends only the selected devices that lack TcpServerConnection, the same set
        /// CanExecuteAssignServerCommand checks. The table refreshes when the assignment returns
        /// true.
        /// </summary>
        private async void ExecuteAssignServerCommand()
        {
            List<CentralServer.Device> devices = GetSelectedItems().Where(x => (x.ItemType == CentralServer.ResourceType.Device)).Where(x => !x.Device.ConfigFlags.HasAnyFlag(CentralServer.DeviceModelCapabilities.TcpServerConnection)).Select(x => (CentralServer.Device)x.Resource).ToList();
            var AssignServerResult = Utils.AssignServer(devices);
            if (AssignServerResult) { await RefreshAsync(); }
        }

        private async void ExecuteCreateCopyDeviceCommand()
        {
            var valid = await ValidateCanAddDevicesAsync();

            if (!valid)
            {
                DialogUtils.ShowWarning(Csc.Properties.Resources.DevicesTableViewModel_ExecuteCreateDeviceCommand_TooManyDevices);
                return;
            }
            // With no current item, the null-conditional operators leave both Source and CopyFrom
            // null.
            ResourceContext copyContext = new ResourceContext() { Source = Current?.CsObject, CopyFrom = Current?.Resource };
            var result = Shell.Views.Common.Utils.CreateCopyDevices(copyContext);
            if ((bool)result) { await RefreshAsync(); }

        }

        private async void ExecuteCreateDeviceCommand()
        {
            var valid = await ValidateCanAddDevicesAsync();

            if (!valid)
            {
                DialogUtils.ShowWarning(Csc.Properties.Resources.DevicesTableViewModel_ExecuteCreateDeviceCommand_TooManyDevices);
                return;
            }
            // The new device is created inside the parent group of the current context, and
            // ProcessResult handles the dialog outcome.
            CsObjectViewDialogResult result = Shell.Views.Common.Utils.CreateResource<CentralServer.Device>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        private void ExecuteCreateGroupCommand()
        {
            CsObjectViewDialogResult result = Shell.Views.Common.Utils.CreateResource<CentralServer.DeviceGroup>(new ResourceContext { ParentGroup = Context.ParentGroup });
            ProcessResult(result);
        }

        private async void ExecuteCreateMultipleIpDevicesCommand()
        {
            var valid = await ValidateCanAddDevicesAsync();

            if (!valid)
            {
                DialogUtils.ShowWarning(Csc.Properties.Resources.DevicesTableViewModel_ExecuteCreateDeviceCommand_TooManyDevices);
                return;
            }
            var result = Shell.Views.Common.Utils.CreateMultipleIpDevices();
            if ((bool)result) { await RefreshAsync(); }
        }

        private void ExecuteNavigateToChannelsCommand()
        {
            // Uses the first selected device and skips any groups before it.
            var device = (GetSelectedItems().FirstOrDefault(x => (x.ItemType == CentralServer.ResourceType.Device)));
            if (device == null)
                return;

            ChangeView(ViewType.Channels, new[] { device });
        }

        private async void ExecutePerformDeviceAutodiscoveryCommand()
        {
            var valid = await ValidateCanAddDevicesAsync();

            if (!valid)
            {
                DialogUtils.ShowWarning(Csc.Properties.Resources.DevicesTableViewModel_ExecuteCreateDeviceCommand_TooManyDevices);
                return;
            }
            var result = Shell.Views.Common.Utils.PerformDeviceAutodiscovery();
            // The result is cast to ViewDialogResult and then to bool before the refresh decision.
            if ((bool)(ViewDialogResult)result) { await RefreshAsync(); }
        }

        /// <summary>
        /// Compares the session's free channel count with the requested count, which defaults to 1
        /// in every call here. A free count of 0 returns false, and the caller then shows the
        /// too-many-devices warning. The query runs with CancellationToken.None, so it cannot be
        /// cancelled.
        /// </summary>
        private async Task<bool> ValidateCanAddDevicesAsync(int count = 1)
        {
            var freeCount = await Globals.CurrentSession.GetFreeChannelCount(CancellationToken.None);
            return freeCount >= count;
        }

        #endregion
    }
}
