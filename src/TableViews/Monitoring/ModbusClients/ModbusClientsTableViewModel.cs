/*
 * Loads the Modbus client and server entities, then the servers' Modbus client statuses. It turns
 * each status reported by each server into a row, ordered by item type and then title. A single
 * command shows a status dialog and backs both the Notifications action and the edit path. The
 * table is enabled only when the Modbus clients feature is present.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using JetBrains.Annotations;
using static Garvanex.Shell.Views.TableViews.Monitoring.Common.GenericStatusDialogUtils;

#endregion

namespace Garvanex.Shell.Views.TableViews.Monitoring.ModbusClients
{
    /// <inheritdoc/>
    public class ModbusClientsTableViewModel : MonitoringResourceTableViewModel<ModbusClientsResourceTableItem>
    {
        /// <summary>
        /// A single command instance shared by the Notifications action and GetEditCommandForItem.
        /// </summary>
        private readonly Csc.Infrastructure.Bindings.Commands.Generic.HardCommand<ModbusClientsResourceTableItem>
            _defaultCommand;
        /// <summary>
        /// </summary>
        public ModbusClientsTableViewModel()
        {
            // Its can-execute check always returns true. Guarding is done instead by the action's
            // CanExecuteShowNotificationsCommand and by the null check inside
            // ExecuteShowNotificationsCommand.
            _defaultCommand =
                new Csc.Infrastructure.Bindings.Commands.Generic.HardCommand<ModbusClientsResourceTableItem>(
                    ExecuteShowNotificationsCommand,
                    item => true);
            // The action runs the command on Current and is available only when exactly one row is
            // selected and that row has a status.
            Actions.Add(new UserAction(delegate { _defaultCommand.Execute(Current); }, CanExecuteShowNotificationsCommand)
            {
                Text =  Properties.Resources.TableView_Notifications,
                ActionType = UserActionType.Other,
                Tag = "View"
            });
            IsEnabled = Globals.Features.Contains(Feature.DB_MODBUS_CLIENTS);
        }

        /// <inheritdoc/>
        protected override Csc.Infrastructure.Bindings.Commands.ICommand GetEditCommandForItem(
            ModbusClientsResourceTableItem item)
        {
            // Every row returns the same command, so an edit request opens the status dialog.
            return _defaultCommand;
        }

        /// <inheritdoc/>
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options,
            CancellationToken cancellationToken)
        {
            var entitySet = await GetServerDataAsync(new List<CSObjectTypes>
            {
                CSObjectTypes.ModbusClient, CSObjectTypes.Server
            }, cancellationToken);
            // Without the entity set nothing is built and null is returned; statuses are not
            // requested.
            if (entitySet == null)
                return null;
            var modbusclientMap = entitySet.GetReadOnlyEntityMap<ModbusClient>();
            var esetResources = entitySet.GetReadOnlyEntityMap<Resource>();
            var itemList = new List<ModbusClientsResourceTableItem>();
            // A null status response still yields an empty, non-null list.
            var serverStatuses = await Globals.CurrentSession.DataManager.DoAsync(
                x => x.GetServerStatuses(serverStatusRequestFlags: ServerStatusRequestFlags.ModbusClientsStatus),
                cancellationToken);
            if (serverStatuses != null)
                foreach (var itemStatus in serverStatuses)
                foreach (var status in itemStatus.ModbusClientStatuses)
                {
                    // A status whose Id has no matching client gets a placeholder client titled
                    // Unknown, so the row still appears.
                    if (!modbusclientMap.TryGetValue(status.Id, out var model))
                        model = new ModbusClient
                        {
                            Id = status.Id,
                            Title = Properties.Resources.Unknown
                        };
                    // ServerId comes from the reporting server's ResourceId, not from the client.
                    var item = new ModbusClientsResourceTableItem(model, itemStatus.ResourceId, status);
                    itemList.Add(item);
                }

            // Example: two rows of the same type titled B and A come out as A, then B.
            return new GetDataResponse(itemList.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }

        private bool CanExecuteShowNotificationsCommand() =>
            SelectedCount == 1 && Current != null && Current.GenericStatus != null;

        private void ExecuteShowNotificationsCommand(ModbusClientsResourceTableItem item)
        {
            // Repeats the guard for calls that bypass the action's check, such as the edit path.
            if (item.GenericStatus == null) return;

            ShowGenericStatusDialog(item.Title, item.GenericStatus);
        }
    }
}
