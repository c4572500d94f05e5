/*
 * View model for the servers monitoring table. It reads server and resource configuration, fetches
 * live server statuses, and builds one row per status plus rows for configured servers that
 * returned no status, sorted by type and title. A notification-detail command serves both as a
 * toolbar action and as the item edit command. A shared-clips action is added only when the
 * video-sharing feature is available at construction. Two filters count servers that are
 * disconnected or unsynchronized, and a flag blocks the shared-clips action while it is already
 * running.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    public class ServersTableViewModel : MonitoringResourceTableViewModel<ServersResourceTableItem>
    {
        /// <summary>
        /// The command's own can-execute always returns true, so gating relies on the UserAction's
        /// CanExecuteShowNotificationsCommand.
        /// </summary>
        private readonly HardCommand<ServersResourceTableItem> _defaultCommand;

        /// <summary>
        /// Flag that support the disabled button to show shared clips of the server.
        /// </summary>
        private bool _isSharedVideoClipsExecuting;

        /// <summary>
        /// Constructor
        /// </summary>
        public ServersTableViewModel()
        {
            _defaultCommand = new HardCommand<ServersResourceTableItem>(ExecuteShowNotificationCommand, (item) => true);

            // Current is passed at click time, and the can-execute check keeps it non-null.
            Actions.Add(new UserAction(() => _defaultCommand.Execute(Current), CanExecuteShowNotificationsCommand)
            {
                Text = Garvanex.Shell.Properties.Resources.TableView_Notifications,
                ActionType = UserActionType.Other,
                Tag = "View",
            });


            //In case video sharing is enabled add the shared video clips action to the server view
            if (new FeatureRestriction(Feature.VideoSharing)
                 .CheckAccess())
            {
                // The feature check here decides whether the action exists at all. The
                // Restrictions also require the feature and the ManageSharedClips permission when
                // the action is evaluated.
                Actions.Add(new UserAction(ExecuteShowSharedVideoClipsCommand, CanExecuteShowSharedVideoClipsCommand)
                {
                    Text = Garvanex.Shell.Properties.Resources.Action_SharedVideoClips,
                    ActionType = UserActionType.Other,
                    Tag = "ManageSharedClips",
                    Restrictions =
                    {
                        new FeatureRestriction(Feature.VideoSharing),
                        new UserPermissionsRestriction(AdminPermissions.ManageSharedClips)
                    }
                });
            }

            // The ItemType check keeps non-server rows out of the count that is shown in the
            // filter text.
            Filters.Add(new TableFilter<ServersResourceTableItem>()
            {
                GetIsVisible = (x) => x.ItemType == ResourceType.Server && !x.IsConnected,
                ComposeText = (count) => string.Format(Garvanex.Shell.Properties.Resources.ServersTableViewModel_Filters_IsConnected_Format, count)
            });

            Filters.Add(new TableFilter<ServersResourceTableItem>()
            {
                GetIsVisible = (x) => x.ItemType == ResourceType.Server && !x.IsSynchronized,
                ComposeText = (count) => string.Format(Garvanex.Shell.Properties.Resources.ServersTableViewModel_Filters_IsSynchronized_Format, count)
            });
        }

        /// <summary>
        /// Editing any row opens the same notification detail as the toolbar action.
        /// </summary>
        protected override ICommand GetEditCommandForItem(ServersResourceTableItem item)
        {
            return _defaultCommand;
        }

        /// <summary>
        /// Loads the servers and their statuses as table items.
        /// </summary>
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Get data on main configurations
            IReadOnlyEntitySet dataSet = await GetServerDataAsync(
                new List<CSObjectTypes>
                {
                    CSObjectTypes.Server,
                    CSObjectTypes.Resource,
                    (CSObjectTypes)9998, // SysAdminResourceData::dataID_ServerData
					(CSObjectTypes)10021, // DataID_AgentInstallation,
                }, cancellationToken);
            // A null data set yields a null response rather than an empty table.
            if (dataSet == null)
                return null;

            var servers = dataSet.GetReadOnlyEntityMap<Server>();
            var resources = dataSet.GetReadOnlyEntityMap<Resource>();

            List<ServersResourceTableItem> items = new List<ServersResourceTableItem>();
            List<Server> serverFilter = new List<Server>();
            // The session counts as central when its server has neither the EventService role nor
            // the FederatedArchiveService role.
            var isCentralServer = !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.EventService) &&
                !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.FederatedArchiveService);

            // In central mode, statuses are requested only for the session's own server; otherwise
            // the filter stays empty.
            if (isCentralServer)
            {
                serverFilter.Add(servers[Globals.CurrentSession.Server.Id]);
            }

            var statuses = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetServerStatuses(serverFilter.Cast<IResource>().ToList(), (ServerStatusRequestFlags)2098092), cancellationToken);
            if (statuses == null)
            {
                // Without statuses, rows come only from serverFilter. For example, a non-central
                // session gets an empty list here and shows no rows.
                items.AddRange(serverFilter.Select(server => new ServersResourceTableItem(server, null, null, resources)));
            }
            else
            {
                // The built-in central server's status, or null if it is absent, is given to every
                // row.
                var centralServerStatus = statuses.FirstOrDefault(x => x.ResourceId == SystemId.BuiltInCentralServerId);

                foreach (ServerStatus status in statuses)
                {
                    Server server;
                    // A status whose server is missing from the configuration still gets a row,
                    // under a placeholder server titled as unknown.
                    if (!servers.TryGetValue(status.ResourceId, out server))
                    {
                        server = new Server
                        {
                            Id = status.ResourceId,
                            Title = Garvanex.Shell.Properties.Resources.ServersTableViewModel_Server_Unknown
                        };
                    }

                    ServersResourceTableItem item = new ServersResourceTableItem(server, status, centralServerStatus, resources);
                    items.Add(item);
                }

                // This adds configured servers that got no status, with a null status. In central
                // mode only the session server qualifies; otherwise every configured server
                // lacking a status is added.
                if (isCentralServer)
                {
                    items.AddRange(servers.Values.Where(server => server.Id == Globals.CurrentSession.Server.Id && statuses.All(status => status.ResourceId != server.Id)).Select(server => new ServersResourceTableItem(server, null, centralServerStatus, resources)));
                }
                else
                {
                    items.AddRange(servers.Values.Where(server => statuses.All(status => status.ResourceId != server.Id)).Select(server => new ServersResourceTableItem(server, null, centralServerStatus, resources)));
                }
            }

            // Sorting by item type first groups rows by type, then orders them alphabetically by
            // title within each group.
            return new GetDataResponse(items
                .OrderBy(x => x.ItemType)
                .ThenBy(x => x.Title)
                .ToList());
        }

        private bool CanExecuteShowNotificationsCommand()
        {
            // The notification dialog needs exactly one selected row.
            return SelectedCount == 1 && Current != null;
        }

        /// <summary>
        /// Validates all the requirements for the server for the action to be performable.
        /// </summary>
        private bool CanExecuteShowSharedVideoClipsCommand()
        {
            // The service status must exist and be active, and no previous run may still be in
            // progress.
            if (!_isSharedVideoClipsExecuting && SelectedCount == 1
                && Current?.ServerStatus?.VideoSharingServiceStatus != null
                && !Current.ServerStatus.VideoSharingServiceStatus.IsInactive())
            {
                return true;
            }

            return false;
        }

        private void ExecuteShowNotificationCommand(ServersResourceTableItem item)
        {
            // Rows without a status, or with resource id 0, have nothing to look up, so the click
            // does nothing.
            if (item.ServerStatus == null || item.ServerStatus.ResourceId == 0)
                return;

            // Get the updated item
            int resourceId = item.ServerStatus.ResourceId;
            // A fresh status is fetched for just this resource. It is null if the call returns
            // null or has no matching entry, and the dialog receives it alongside the row.
            var status = Globals.CurrentSession.DataManager.Do(x => x.GetServerStatuses(new List<IResource> { new Resource { Id = resourceId } }, (ServerStatusRequestFlags)928))?.FirstOrDefault(x => x.ResourceId == resourceId);

            NotificationsEntryDetailDialogViewModel viewModel = new NotificationsEntryDetailDialogViewModel(new NotificationsEntryDetailViewModel(item, status));
            DialogUtils.ShowDialogView(new NotificationsEntryDetailView() { ViewModel = viewModel });
        }

        /// <summary>
        /// Open the shared clip view for the selected server.
        /// </summary>
        private async void ExecuteShowSharedVideoClipsCommand()
        {
            // Setting the flag and calling Update disables the action before the first await,
            // which prevents a second click from starting another run.
            this._isSharedVideoClipsExecuting = true;
            try
            {
                this.Update();

                // The id is read before any await, so a selection change during connecting does
                // not change which server is shown.
                int serverId = this.Current.Resource.Id;

                var connection = await Globals.GetConnectionAsync(serverId);
                // The reference taken by UseRef is released when the block ends, after the dialog
                // has been shown.
                using (connection.UseRef())
                {
                    await connection.EnsureConnectionAsync();

                    var model = new SharedClipDetailViewModel
                    {
                        ServerId = serverId,
                        Connection = connection,
                    };

                    model.RefreshAsync();

                    var viewModel = new SharedClipDetailDialogViewModel(model);
                    DialogUtils.ShowDialogView(new SharedClipDetailView() { ViewModel = viewModel });
                }
            }
            catch (Exception ex)
            {
                // Errors from connecting or from opening the dialog are shown to the user. Because
                // the method is async void, no caller would otherwise observe them.
                DialogUtils.ShowExceptionDialog(ex);
            }
            finally
            {
                // The finally block clears the flag on both success and failure, and Update
                // re-evaluates the action so it becomes available again.
                this._isSharedVideoClipsExecuting = false;
                this.Update();
            }
        }
    }
}
