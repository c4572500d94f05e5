/*
 * Builds the external services monitoring table by merging three sources: video-wall user
 * sessions, per-server service statuses, and configured service entities that still have no row.
 * The rows are then sorted by item type and title. The Notifications action opens a status dialog
 * for the selected item. The log action opens a window that polls the service's log over its
 * server connection while the window stays open. The _isLogShown flag is set once the window is
 * shown and cleared when it closes, and Update is called after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ActiveGuard.Serialization;
using CentralServer;
using Garvanex.Controls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Csc.Infrastructure.Logging;
using Csc.Infrastructure.Serialization;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.Log;
using Garvanex.Shell.Views.TableViews.Monitoring.Common;
using ICommand = Csc.Infrastructure.Bindings.Commands.ICommand;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ExternalServices
{
    public class ExternalServicesTableViewModel : MonitoringResourceTableViewModel<ExternalServicesResourceTableItem>
    {
        /// <summary>
        /// Shared by the Notifications action and the edit path. Its can-execute always returns
        /// true, so the real checks are CanExecuteShowNotificationsCommand and the null check
        /// inside ExecuteShowNotificationsCommand.
        /// </summary>
        private readonly HardCommand<ExternalServicesResourceTableItem> _defaultCommand;
        /// <summary>
        /// True while a log window opened by this instance is open. CanExecuteShowLogCommand reads
        /// it, so a second log window cannot be opened from this view model.
        /// </summary>
        private bool _isLogShown;

        public ExternalServicesTableViewModel()
        {
            _defaultCommand = new HardCommand<ExternalServicesResourceTableItem>(ExecuteShowNotificationsCommand, _ => true);

            Actions.Add(new UserAction(
                            () => _defaultCommand.Execute(Current),
                            CanExecuteShowNotificationsCommand)
            {
                Text = Garvanex.Shell.Properties.Resources.TableView_Notifications,
                ActionType = UserActionType.Other,
                BindingOption = BindingOptions.OneWayToSource
            });
            Actions.Add(new UserAction(
                            () => ExecuteShowLogCommand(Current),
                            CanExecuteShowLogCommand)
            {
                Name = "ShowLog",
                Text = Garvanex.Shell.Properties.Resources.Command_ShowLog,
                ActionType = UserActionType.Other,
                BindingOption = BindingOptions.OneWayToSource
            });

            // The table is enabled only when the global feature set contains ExternalServices.
            IsEnabled = Globals.Features.Contains(Feature.ExternalServices);
        }

        protected override ICommand GetEditCommandForItem(ExternalServicesResourceTableItem item)
        {
            return _defaultCommand;
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var data = await GetServerDataAsync(
                new List<CSObjectTypes>
                {
                    CSObjectTypes.ExternalService,
                    CSObjectTypes.ExternalServiceStatus,
                    CSObjectTypes.VideoWall, CSObjectTypes.Server
                },
                cancellationToken);
            // A null server reply yields a null response instead of an empty row list.
            if (data == null)
            {
                return null;
            }

            var externalServiceMap = data.GetReadOnlyEntityMap<ExternalService>();
            var resourceMap = data.GetReadOnlyEntityMap<Resource>();
            var serverMap = data.GetReadOnlyEntityMap<Server>();

            var resources = new List<ExternalServicesResourceTableItem>();
            // Ids that already have a row, used by the last pass to avoid duplicates. Placeholder
            // entities with Id 0 are never recorded here.
            var serviceIds = new SortedSet<int>();

            var serverFilter = new List<IResource>();
            // On a server with the Replication or Db role, the filter list stays empty and the
            // last pass keeps every configured service. On any other server, the list holds only
            // the current server and the last pass keeps only that server's services.
            var filterByServer = !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.Replication)
                                 && !Globals.CurrentSession.Server.Roles.HasFlag(ServerRoles.Db);
            if (filterByServer)
            {
                serverFilter.Add(serverMap[Globals.CurrentSession.Server.Id]);
            }
            
            var videoWalls = await Globals.CurrentSession.DataManager.DoAsync(
                                 x => x.GetUserSessionStatus(), cancellationToken);

            // Each screen of each video-wall session becomes its own row. A null session list adds
            // no rows.
            foreach (var videoWall in videoWalls?.Where(x => x.ConnectionType == UserConnectionTypes.VideoWall) ??
                                      Enumerable.Empty<UserSessionStatus>())
            {
                foreach (var screen in videoWall.VideoWallScreens)
                {
                    // A screen whose VideoWallId matches no configured service gets a
                    // default-titled placeholder. Its Id is 0, so it is not recorded in
                    // serviceIds.
                    if (!externalServiceMap.TryGetValue(screen.VideoWallId, out var externalService))
                    {
                        externalService = new ExternalService { Title = Garvanex.Shell.Properties.Resources.ExternalServices_Title_Default };
                    }

                    var resource = new ExternalServicesResourceTableItem(externalService, videoWall);
                    resources.Add(resource);
                    if (externalService.Id != 0)
                    {
                        serviceIds.Add(externalService.Id);
                    }
                }
            }

            var externalServiceStatuses = await Globals.CurrentSession.DataManager.DoAsync(
                                              x => x.GetServerStatuses(serverFilter, ServerStatusRequestFlags.ExternalService),
                                              cancellationToken);
            foreach (var externalServiceStatus in externalServiceStatuses ?? Enumerable.Empty<ServerStatus>())
            foreach (var externalServiceResult in externalServiceStatus.ServiceStatuses)
            {
                // A status for an unconfigured id keeps that id under an Unknown title. The id is
                // therefore recorded and skipped by the last pass.
                if (!externalServiceMap.TryGetValue(externalServiceResult.Id, out var externalService))
                {
                    externalService = new ExternalService
                    {
                        Id = externalServiceResult.Id,
                        Title = Garvanex.Shell.Properties.Resources.Unknown
                    };
                }

                var resource = new ExternalServicesResourceTableItem(externalService, externalServiceResult);
                resources.Add(resource);
                if (externalService.Id != 0)
                {
                    serviceIds.Add(externalService.Id);
                }
            }

            foreach (var externalService in externalServiceMap.Values)
            {
                // SortedSet.Add returns false for an id already seen, so this pass only reaches
                // services that no session or status row covered. It also records them.
                if (serviceIds.Add(externalService.Id))
                {
                    // The negated All is true when some filter server's Id equals the service's
                    // ServerId. Example: filter holds server 5, so a service with ServerId 5
                    // passes and one with ServerId 7 does not.
                    if (!filterByServer || !serverFilter.All(x => x.Id != externalService.ServerId))
                    {
                        // показ записей о службах, для которых нет записей о их состоянии
                        if (externalService.ServiceType == ExternalService.ActiveGuardServiceType)
                        {
                            // The null casts pick the constructor overload. ActiveGuard services
                            // get the GenericStatus overload and all other types the
                            // UserSessionStatus overload.
                            resources.Add(new ExternalServicesResourceTableItem(externalService, (GenericStatus)null)); 
                        }
                        else
                        {
                            resources.Add(new ExternalServicesResourceTableItem(externalService, (UserSessionStatus)null)); 
                        }
                    }
                }
            }

            // Sorted by ItemType first and Title second, so rows of one type stay together in
            // alphabetical order.
            return new GetDataResponse(resources.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }

        private bool CanExecuteShowLogCommand()
        {
            // Needs exactly one selected ExternalService row of the ActiveGuard type, and no log
            // window already open.
            return !_isLogShown
                && SelectedCount == 1
                && Current != null
                && Current.ItemType == ResourceType.ExternalService
                && Current.ExternalService?.ServiceType == ExternalService.ActiveGuardServiceType;
        }

        private bool CanExecuteShowNotificationsCommand()
        {
            // Available only for a single selected row that carries a GenericStatus.
            return SelectedCount == 1
                && Current?.GenericStatus != null;
        }

        private void ExecuteShowLogCommand(ExternalServicesResourceTableItem item)
        {
            var logViewModel = new LogViewModel
            {
                Caption = string.Format("{0} - Log", item.Resource.Title).ToUi(),
                IconBitmap = Images.icon_16_external_service
            };
            var form = (Form)DialogUtils.CreateDialog(
                               new LogView
                               {
                                   ViewModel = logViewModel
                               },
                               null);

            // The source lives as long as the window. The Closed handler cancels it, which ends
            // the polling loop, and then disposes it.
            var cts = new CancellationTokenSource();
            var cancellationToken = cts.Token;
            // Polling starts once the window is shown. Each cycle sends the last received
            // timestamp, and leaving the loop on cancellation is swallowed as a normal exit.
            form.Shown += async (sender, args) =>
            {
                try
                {
                    long version = 0;
                    while (!cancellationToken.IsCancellationRequested)
                    {
                        // While the log view model is disabled, the loop rechecks every 100 ms
                        // without sending a request.
                        if (!logViewModel.IsEnabled)
                        {
                            await Task.Delay(100, cancellationToken);
                            continue;
                        }

                        // Copies version so the request and the later comparison both use the
                        // value that was sent.
                        var version1 = version;
                        // A retry count of 1 means one attempt per cycle. A failure returns null
                        // and the next attempt comes after the 1-second delay below.
                        var response = await Task.Run(async () => await GetActiveGuardLogAsync(item.ExternalService,
                            new LogRequest { TimeStamp = version1 },
                            1,
                            cancellationToken), cancellationToken);
                        if (response != null)
                        {
                            version = response.TimeStamp;
                            // Entries are appended only when the timestamp moved. Example: sent 0,
                            // received 500 with entries, so they are appended and the next request
                            // sends 500. Receiving 500 again appends nothing.
                            if (version != version1 && response.Entries != null)
                            {
                                logViewModel.AddLog(response.Entries.Select(LogViewModel.Parse).ToList());
                            }
                        }

                        await Task.Delay(1000, cancellationToken);
                    }
                }
                catch (OperationCanceledException)
                {
                }
            };
            // Stops polling, frees the token source, clears the flag and refreshes, so the log
            // action can be used again.
            form.Closed += (sender, args) =>
            {
                cts.Cancel();
                cts.Dispose();
                _isLogShown = false;
                Update();
            };

            DialogUtils.Show(form, FormWindowState.Normal);
            // The flag is set and Update is called after the window is shown. The Closed handler
            // reverses both.
            _isLogShown = true;
            Update();
        }

        private void ExecuteShowNotificationsCommand(ExternalServicesResourceTableItem item)
        {
            // Needed because the edit path reaches this method through _defaultCommand, whose
            // can-execute never checks the status.
            if (item.GenericStatus == null)
            {
                return;
            }

            GenericStatusDialogUtils.ShowGenericStatusDialog(item.Title, item.GenericStatus);
        }

        private async Task<LogResponse> GetActiveGuardLogAsync(ExternalService externalService, LogRequest logRequest, int maxRetryCount, CancellationToken cancellationToken)
        {
            // A service with ServerId 0 gets no request and yields null.
            if (externalService.ServerId == 0)
            {
                return null;
            }

            try
            {
                var connection = await Globals.GetConnectionAsync(externalService.ServerId);
                // The UseRef handle is kept for the whole exchange, retries included.
                using (connection.UseRef())
                {
                    await connection.EnsureConnectionAsync(cancellationToken);
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return null;
                    }

                    // Waits between attempts use increment.Step, which is advanced after each
                    // wait. The step is built from 1-second and 5-second spans.
                    var increment = new AutoIncrementalStep(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(5));
                    var retryCount = 1;
                    do
                    {
                        try
                        {
                            var requestJson = JsonHelper.Serialize(logRequest ?? new LogRequest());
                            var text = await connection.DataManager.DoAsync(
                                           x => x.ExecuteServiceCommand(externalService.Id, requestJson),
                                           cancellationToken);
                            // A server error code is turned into an exception so that it goes
                            // through the same retry path as any other failure.
                            if (text.ErrorCode != ServerErrorCode.NoError)
                            {
                                throw new CSException((int)text.ErrorCode);
                            }

                            // A compressed payload is decompressed before JSON deserialization.
                            return JsonHelper.Deserialize<LogResponse>(
                                text.IsCompresed ? Managed.Common.Serialization.Helpers.Decompress(text.Text) : text.Text);
                        }
                        catch (Exception)
                        {
                            // With a maxRetryCount of 1, as the log window passes, the first
                            // failure ends the loop. With 3, two waits happen and the third
                            // failure ends it.
                            if (retryCount == maxRetryCount)
                            {
                                break;
                            }
                        }
                        await Task.Delay(increment.Step, cancellationToken);
                        increment.Increment();
                        retryCount++;
                    } while (!cancellationToken.IsCancellationRequested);
                }
                // Reached when the attempts run out or when cancellation stops the loop.
                return null;
            }
            catch
            {
                // Any other exception yields null as well. This includes a connection failure and
                // an OperationCanceledException from EnsureConnectionAsync or the retry delay, so
                // callers only ever see null.
                return null;
            }
        }
    }
}
