/*
 * Lists time-series databases reported in server statuses as monitoring table rows and offers
 * three per-row actions: notifications, a live log window and a JSON status view. GetResourceData
 * joins active database statuses with the entity map of known databases and fills in a placeholder
 * for unknown ids. The log window polls GetDatabaseLog from its Shown event, waiting a second
 * between fetches, until Closed cancels the token source. While that window is open, _isLogShown
 * keeps a second one from opening. GetDatabaseLog and GetDatabaseStatus send serialized requests
 * over a per-server connection and return null on zero ids or on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Garvanex.Controls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Csc.Infrastructure.Logging;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.JsonTree;
using Garvanex.Shell.Views.Common.Log;
using Garvanex.Shell.Views.TableViews.Monitoring.Common;
using CentralServer;
using VMSTimeSeriesDatabases.Serialization;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Databases
{
    public class DatabasesTableViewModel : MonitoringResourceTableViewModel<DatabasesResourceTableItem>
    {
        /// <summary>
        /// Shared by the Notifications action and GetEditCommandForItem, so editing a row opens the
        /// same notifications dialog.
        /// </summary>
        private readonly HardCommand<DatabasesResourceTableItem> _defaultCommand;
        /// <summary>
        /// True from the moment a log window is shown until it closes; CanExecuteShowLogCommand
        /// reads it to allow only one log window at a time.
        /// </summary>
        private bool _isLogShown;

        public DatabasesTableViewModel()
        {
            // The command's own predicate accepts every item; the gating is done by
            // CanExecuteShowNotificationsCommand on the UserAction instead.
            _defaultCommand = new HardCommand<DatabasesResourceTableItem>(ExecuteShowNotificationsCommand, item => true);

            Actions.Add(new UserAction(() => _defaultCommand.Execute(Current), CanExecuteShowNotificationsCommand)
            { Text = Properties.Resources.TableView_Notifications, ActionType = UserActionType.Other });

            Actions.Add(new UserAction(() => ExecuteShowLogCommand(Current), CanExecuteShowLogCommand)
            {
                Name = "ShowLog",
                Text = Properties.Resources.Command_ShowLog,
                ActionType = UserActionType.Other
            });

            Actions.Add(new UserAction(() => ExecuteShowStatusCommand(Current), CanExecuteShowStatusCommand)
            {
                Name = "DatabaseStatus",
                Text = "Status",
                ActionType = UserActionType.Other
            });
        }

        protected override ICommand GetEditCommandForItem(DatabasesResourceTableItem item)
        {
            return _defaultCommand;
        }

        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Both database and server objects are requested, but only the TimeSeriesDatabase map
            // is read below.
            IReadOnlyEntitySet data = await GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.TimeSeriesDatabase, CSObjectTypes.Server }, cancellationToken);
            if (data == null)
            {
                // When no server data arrives, null is passed on and statuses are not queried.
                return null;
            }

            IReadOnlyEntityMap<TimeSeriesDatabase> databases = data.GetReadOnlyEntityMap<TimeSeriesDatabase>();

            var result = new List<DatabasesResourceTableItem>();
            // If statuses come back null, the result stays empty and an empty list is returned
            // rather than null.
            var statuses = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetServerStatuses(null, ServerStatusRequestFlags.IgnoreInvalidLicense), cancellationToken);
            if (statuses != null)
            {
                foreach (var status in statuses)
                {
                    foreach (var databaseStatus in status.DatabaseStatuses)
                    {
                        // Inactive databases get no row.
                        if (databaseStatus.IsInactive())
                        {
                            continue;
                        }

                        if (!databases.TryGetValue(databaseStatus.Id, out var database))
                        {
                            // A status whose id is not in the entity map still gets a row, titled
                            // with the Unknown resource text.
                            database = new TimeSeriesDatabase { Id = databaseStatus.Id, Title = Properties.Resources.Unknown };
                        }

                        var resource = new DatabasesResourceTableItem(database, status.ResourceId, databaseStatus);
                        result.Add(resource);
                    }
                }
            }

            // Rows are ordered by item type and then by title.
            return new GetDataResponse(result.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }

        private bool CanExecuteShowLogCommand()
        {
            // The flag is checked first, so while a log window is open the action is disabled for
            // every row.
            return !_isLogShown && SelectedCount == 1 && Current != null && Current.ItemType == ResourceType.TimeSeriesDatabase;
        }

        private bool CanExecuteShowNotificationsCommand()
        {
            // Requires a status to show; the execute method repeats the null check because the
            // edit command path bypasses this predicate.
            return SelectedCount == 1 && Current != null && Current.GenericStatus != null;
        }

        private bool CanExecuteShowStatusCommand()
        {
            return SelectedCount == 1 && Current != null && Current.ItemType == ResourceType.TimeSeriesDatabase;
        }

        private void ExecuteShowLogCommand(DatabasesResourceTableItem item)
        {
            var viewModel = new LogViewModel
            {
                Caption = $"{item.Resource.Title} - Log".ToUi(),
                IconBitmap = Images.icon_16_database
            };

            // Created without being shown, so the Shown and Closed handlers can be attached before
            // the window appears.
            var dialog = (System.Windows.Forms.Form)DialogUtils.CreateDialog(new LogView { ViewModel = viewModel });

            // The token source is owned by this window: the Shown loop reads its token and the
            // Closed handler cancels and disposes it.
            var cts = new CancellationTokenSource();
            var token = cts.Token;
            dialog.Shown += async (sender, args) =>
            {
                try
                {
                    // Version 0 asks for the log from the start; each response's TimeStamp becomes
                    // the version sent next.
                    long version = 0;
                    while (!token.IsCancellationRequested)
                    {
                        if (!viewModel.IsEnabled)
                        {
                            // Wait some time while not enabled
                            await Task.Delay(100, token);
                        }
                        else
                        {
                            // Copied so that the lambda given to Task.Run captures a value the
                            // loop does not change afterwards.
                            long currentVersion = version;
                            // maxRetryCount is 1, so a failed fetch is not retried inside
                            // GetDatabaseLog and just yields null until the next cycle.
                            var response = await Task.Run(() => GetDatabaseLog(item.ServerId, item.Id, new LogRequest { TimeStamp = currentVersion }, 1, token), token);
                            if (response != null)
                            {
                                version = response.TimeStamp;
                                // Entries are added only when the timestamp moved. For example, a
                                // request at 0 answered with 42 adds entries, and a later request
                                // at 42 answered with 42 adds nothing.
                                if (version != currentVersion)
                                {
                                    if (response.Entries != null)
                                    {
                                        viewModel.AddLog(response.Entries.Select(LogViewModel.Parse).ToList());
                                    }
                                }
                            }

                            // Delay before next fetch
                            await Task.Delay(1000, token);
                        }
                    }
                }
                catch (OperationCanceledException)
                {
                }
            };

            dialog.Closed += (sender, args) =>
            {
                // Cancels before disposing, so the running Shown loop sees cancellation rather
                // than a disposed source.
                cts.Cancel();
                cts.Dispose();
                _isLogShown = false;
                Update();
            };

            dialog.Show(System.Windows.Forms.FormWindowState.Normal);
            // Set only after Show returns, and paired with Update so the action's availability is
            // re-read.
            _isLogShown = true;
            Update();
        }

        private void ExecuteShowNotificationsCommand(DatabasesResourceTableItem item)
        {
            // Guards the edit command path, which runs even when the row has no status.
            if (item.GenericStatus == null)
            {
                return;
            }

            GenericStatusDialogUtils.ShowGenericStatusDialog(item.Title, item.GenericStatus);
        }

        private void ExecuteShowStatusCommand(DatabasesResourceTableItem item)
        {
            var vm = new JsonTreeViewModel
            {
                Heading = "Database status",
                Caption = $"{item.Resource.Title} - Status".ToUi(),
                IconBitmap = Images.icon_16_database
            };

            // The same command loads the status once now and is kept as the dialog's refresh
            // command for reloads.
            var refreshCommand = new HardCommand(async () =>
            {
                // A null result, whether from zero ids or a failure, is shown as a plain text
                // message.
                var status = await GetDatabaseStatus(item.ServerId, item.Id, CancellationToken.None) ?? "No data received";
                try
                {
                    var json = VMSTimeSeriesDatabases.Serialization.Serializer.Serialize(status);
                    vm.LoadJson(json);
                }
                catch (Exception exception)
                {
                    // If serialization fails, the exception message is serialized and shown in the
                    // tree instead.
                    vm.LoadJson(VMSTimeSeriesDatabases.Serialization.Serializer.Serialize(exception.Message ?? ""));
                }
            });
            refreshCommand.Execute(null);
            vm.RefreshCommand = refreshCommand;

            var dlg = new JsonTreeView { ViewModel = vm };
            DialogUtils.ShowDialogView(dlg);
            Update();
        }

        private async Task<LogResponse> GetDatabaseLog(int serverId, int databaseId, LogRequest logRequest, int maxRetryCount, CancellationToken token)
        {
            // A zero server or database id returns null without opening a connection.
            if (serverId == 0)
            {
                return null;
            }

            if (databaseId == 0)
            {
                return null;
            }

            try
            {
                // Delay between retries starts at one second and is raised by Increment after each
                // wait, bounded by five seconds.
                var step = new AutoIncrementalStep(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(5));
                int retryCount = 1;
                var connection = await Globals.GetConnectionAsync(serverId);
                // The connection handle from UseRef is held for the whole retry loop and released
                // when the block ends.
                using (connection.UseRef())
                {
                    await connection.EnsureConnectionAsync(token);
                    while (!token.IsCancellationRequested)
                    {
                        try
                        {
                            var requestJson = Serializer.Serialize(logRequest);
                            // Declared outside the lambda so that the out argument set by the
                            // request can be read after the await.
                            bool isCompressed = false;
                            var result = await connection.DataManager.DoAsync(x => x.ExecuteTimeSeriesDatabaseRequest(databaseId, requestJson, out isCompressed), token);
                            // The response is decompressed only when the server flagged it as
                            // compressed, then deserialized into a LogResponse.
                            return Serializer.Deserialize<LogResponse>(!isCompressed ? result : VMSManagedDevices.Serialization.Helpers.Decompress(result));
                        }
                        catch (Exception)
                        {
                            // retryCount starts at 1. With maxRetryCount 3, the first two failures
                            // wait and retry and the third breaks out to return null.
                            if (retryCount == maxRetryCount)
                            {
                                break;
                            }
                        }

                        await Task.Delay(step.Step, token);
                        step.Increment();
                        retryCount++;
                    }
                }
            }
            catch
            {
                // Ignore
            }

            return null;
        }

        private async Task<object> GetDatabaseStatus(int serverId, int databaseId, CancellationToken token)
        {
            if (serverId == 0)
            {
                return null;
            }

            if (databaseId == 0)
            {
                return null;
            }

            // A limit of 1 means the first failed request breaks out at once, so the delay and
            // increment below are not reached.
            int maxRetryCount = 1;
            try
            {
                var step = new AutoIncrementalStep(TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(5));
                int retryCount = 1;
                var connection = await Globals.GetConnectionAsync(serverId);
                using (connection.UseRef())
                {
                    await connection.EnsureConnectionAsync(token);
                    while (!token.IsCancellationRequested)
                    {
                        try
                        {
                            // Sends a DebugStatusRequest with default values through the same
                            // database request channel the log uses.
                            var requestJson = Serializer.Serialize(new DebugStatusRequest());
                            bool isCompressed = false;
                            var resultJson = await connection.DataManager.DoAsync(x => x.ExecuteTimeSeriesDatabaseRequest(databaseId, requestJson, out isCompressed), token);
                            // If deserialization fails, response stays null and the method returns
                            // null, which the caller shows as "No data received".
                            Serializer.TryDeserialize<DebugStatusResponse>(!isCompressed ? resultJson : VMSManagedDevices.Serialization.Helpers.Decompress(resultJson), out var response);
                            // Only the Data part of the response is returned, as an untyped object
                            // for the JSON tree.
                            return response?.Data;
                        }
                        catch (Exception)
                        {
                            if (retryCount == maxRetryCount)
                            {
                                break;
                            }
                        }

                        await Task.Delay(step.Step, token);
                        step.Increment();
                        retryCount++;
                    }
                }
            }
            catch
            {
                // Ignore
            }

            return null;
        }
    }
}
