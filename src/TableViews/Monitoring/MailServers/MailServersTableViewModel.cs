/*
 * Builds the mail server monitoring rows. It loads mail server objects, asks every server for its
 * mail sender statuses, and makes one row per sender status per server. The rows are ordered by
 * item type and title. Both the Notifications action and the edit command open the generic status
 * dialog for an item. The view is enabled only when the Mail_v1 feature is present.
 */
using CentralServer;
using Garvanex.Controls;
using Csc.Data;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews.Monitoring.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Views.TableViews.Monitoring.MailServers
{
    public class MailServersTableViewModel : MonitoringResourceTableViewModel<MailServersResourceTableItem>
    {
        private readonly HardCommand<MailServersResourceTableItem> _defaultCommand;

        public MailServersTableViewModel()
        {
            // The handler accepts any item. Whether the action is enabled is decided by
            // CanExecuteShowNotificationsCommand instead.
            _defaultCommand = new HardCommand<MailServersResourceTableItem>(
                executeHandler: ExecuteShowNotificationsCommand,
                canExecuteHandler: item =>
                {
                    return true;
                });

            // The action runs the shared command on Current, so it acts on the focused row.
            Actions.Add(new UserAction(execute: () => _defaultCommand.Execute(Current), canExecute: CanExecuteShowNotificationsCommand)
            {
                Text = Resources.TableView_Notifications,
                ActionType = UserActionType.Other,
                Tag = "View"
            });
            IsEnabled = Globals.Features.Contains(Feature.Mail_v1);
        }

        protected override Csc.Infrastructure.Bindings.Commands.ICommand GetEditCommandForItem(MailServersResourceTableItem item)
        {
            // Opening a row for editing shows its notifications instead of an editor.
            return _defaultCommand;
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var data = await GetServerDataAsync(new List<CSObjectTypes> {CSObjectTypes.MailServer, CSObjectTypes.MailMessage}, cancellationToken);
            // A null load ends with a null response, not an empty list.
            if (data == null) return null;

            var mailServers = data.GetReadOnlyEntityMap<MailServer>();
            var resources = data.GetReadOnlyEntityMap<Resource>();

            var result = new List<MailServersResourceTableItem>();

            // Statuses are fetched for all servers, since the filter is null, with only mail
            // sender data requested.
            var statuses = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetServerStatuses(null, ServerStatusRequestFlags.MailSenders), cancellationToken);
            if (statuses != null)
            {
                foreach (var status in statuses)
                {
                    foreach (var senderStatus in status.MailSenderStatuses)
                    {
                        // A sender with no matching mail server still gets a row, titled Unknown,
                        // so no reported status is dropped.
                        if (!mailServers.TryGetValue(senderStatus.Id, out var mailServer))
                        {
                            mailServer = new MailServer {Id = senderStatus.Id, Title = Resources.Unknown};
                        }

                        var item = new MailServersResourceTableItem(mailServer, status.ResourceId, senderStatus);

                        result.Add(item);
                    }
                }
            }

            return new GetDataResponse(result.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }


        private bool CanExecuteShowNotificationsCommand()
        {
            // The action needs exactly one selected row that has a status. Zero or several
            // selected rows disable it.
            if (SelectedCount == 1)
            {
                return Current?.GenericStatus != null;
            }

            return false;
        }

        private void ExecuteShowNotificationsCommand(MailServersResourceTableItem item)
        {
            var status = item.GenericStatus;

            if (status == null)
                return;

            GenericStatusDialogUtils.ShowGenericStatusDialog(item.Title, status);

        }
    }
}
