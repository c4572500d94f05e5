/*
 * Builds the device monitoring table by merging entity data from the central server with device
 * status reports from servers, and adds a ShowLog action that opens a log dialog for one device.
 * GetResourceData loads the device, disk, server and unknown entities and then requests server
 * statuses. It makes a row for each reported device status, then adds rows without a status for
 * known devices that no server reported. ExecuteShowLogCommand opens a dialog that polls
 * GetDeviceLog about once a second until the dialog closes. The _isLogShown flag is set when a
 * dialog opens and cleared when it closes, and keeps ShowLog disabled while a log is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.Common.Log;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;
using Helpers = VMSManagedDevices.Serialization.Helpers;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Devices {
    /// <summary>
    ///     Represents a <see cref="BaseTableViewModel{T}"/> for device type resources.
    /// </summary>
    public class DevicesTableViewModel : MonitoringResourceTableViewModel<DevicesResourceTableItem> {
        /// <summary>
        ///     Initializes a new instance of the<see cref="DevicesTableViewModel"/> class.
        /// </summary>
        public DevicesTableViewModel() {
            // The command's own can-execute predicate always returns true, so only
            // CanExecuteShowLogCommand on the user action decides whether ShowLog is enabled.
            _defaultCommand = new HardCommand<DevicesResourceTableItem>( ExecuteShowLogCommand, item => true );

            // The action runs the default command on whatever row is Current at the time it is
            // invoked.
            Actions.Add(
                 new UserAction( () => _defaultCommand.Execute( Current ), CanExecuteShowLogCommand ) {
                     Name       = "ShowLog",
                     Text       = Resources.Command_ShowLog,
                     ActionType = UserActionType.Other,
                     Tag        = "View"
                 } );

            CurrentChanged += DevicesTableViewModel_CurrentChanged;
        }

        /// <summary>
        ///     Asynchronously retrieves the lists of resources to display in the table.
        /// </summary>
        /// <param name="options">The request details including page number, page size, and any filter options specified.</param>
        /// <param name="cancellationToken">A cancellation token to terminate the request.</param>
        protected override async Task<GetDataResponse> GetResourceData( GetDataOptions options, CancellationToken cancellationToken )
        {
            // Retrieve all devices..
            var data = await GetServerDataAsync( new List<CSObjectTypes> {
                                                                             CSObjectTypes.Device,
                                                                             CSObjectTypes.Disk,
                                                                             CSObjectTypes.Server,
                                                                             CSObjectTypes.Unknown
                                                                         }, cancellationToken );

            // No data..!
            if (data == null) {
                // A missing data set returns null rather than an empty response.
                return null;
            }

            var deviceMap   = data.GetReadOnlyEntityMap<Device>();
            var serverMap   = data.GetReadOnlyEntityMap<Server>();
            var resourceMap = data.GetReadOnlyEntityMap<Resource>();

            // Rows are collected unsorted and ordered by ItemType, then Title, when the response
            // is built.
            var result = new List<DevicesResourceTableItem>();

            // Filter by current agent's siblings..
            var serverFilter = new List<Server>();

            // True only when the session's server has neither the AgentManager nor the
            // CloudConnector role. In that case the status request and the unreported-device pass
            // are both limited to the current server.
            var hideResourcesOnAllAgents = !Globals.CurrentSession.Server.Roles.HasFlag( ServerRoles.AgentManager ) &&
                                           !Globals.CurrentSession.Server.Roles.HasFlag( ServerRoles.CloudConnector );
            if (hideResourcesOnAllAgents) {
                // Looks up the current server's entity by its Id in the fetched server map, so
                // that server must be present in the data.
                serverFilter.Add( serverMap[Globals.CurrentSession.Server.Id] );
            }

            // Retrieve the relevant list of server statuses..
            var statuses = await Globals.CurrentSession.DataManager.DoAsync( s => s.GetServerStatuses( serverFilter.Cast<IResource>().ToList() ), cancellationToken );
            // If no statuses come back, neither loop runs and the response holds an empty list.
            if (statuses != null) {
                foreach (var status in statuses) {
                    #region Add devices reported by server

                    // Each device status becomes its own row, so a device reported in several
                    // server statuses appears once per report.
                    foreach (var resourceStatus in status.DeviceStatuses) {
                        // A status whose resource Id is not a known device still gets a row, using
                        // a placeholder Device that carries that Id and the unknown-device title.
                        if ( !deviceMap.TryGetValue( resourceStatus.ResourceId, out var device ) ) {
                            device = new Device() {
                                Id = resourceStatus.ResourceId,
                                Title = Resources.DevicesTableViewModel_Device_Unknown
                            };
                        }

                        var item = new DevicesResourceTableItem( device, status, resourceStatus );
                        result.Add( item );
                    }
                    #endregion
                }

                // Get a list of resources IDs that were reported so that we can add
                // any missing disks..
                var receivedIds = statuses.SelectMany( s => s.DeviceStatuses ).Select( x => x.ResourceId ).Distinct().ToList();

                #region Add devices server did not report

                // Adds devices that appear in no status report, each with null status and null
                // device status. In filtered mode only devices whose ParentId is the current
                // server qualify; otherwise any device with a nonzero ParentId does. For example,
                // device 7 with parent 3 and no report yields one status-less row.
                if (hideResourcesOnAllAgents) {
                    // Add devices related to current agent that were not reported..
                    result.AddRange( deviceMap.Where( x => x.Value.ParentId == Globals.CurrentSession.Server.Id && receivedIds.All( id => id != x.Key ) )
                                              .Select( device => new DevicesResourceTableItem( device.Value, null, null ) ) );
                } else {
                    // Add devices related to agents that were not reported..
                    result.AddRange( deviceMap.Where( x => x.Value.ParentId != 0 && receivedIds.All( id => id != x.Key ) )
                                              .Select( device => new DevicesResourceTableItem( device.Value, null, null ) ) );
                }
                #endregion
            }

            // Return result..
            return new GetDataResponse( result.OrderBy( x => x.ItemType ).ThenBy( x => x.Title ).ToList() );
        }

        /// <summary>Determines whether the "ShowLog" command can execute..</summary>
        /// <returns>Whether the command can execute.</returns>
        private bool CanExecuteShowLogCommand() { return !_isLogShown && SelectedCount == 1 && Current != null; }

        /// <summary>Handles the CurrentChanged event of the DevicesTableViewModel control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void DevicesTableViewModel_CurrentChanged( Object sender, EventArgs e )
        {
            _            =  Current;
            var commandOut = Actions.First( x => x.Name == "ShowLog" );
        }

        /// <summary>Executes the ShowLog command</summary>
        /// <param name="item">The item.</param>
        private void ExecuteShowLogCommand( DevicesResourceTableItem item ) {
            // The caption is the device title followed by " - Log", passed through ToUi.
            var logViewModel = new LogViewModel {
                                                    Caption    = $"{item.Device.Title} - Log".ToUi(),
                                                    IconBitmap = Images.icon_16_devices
                                                };

            var logView = new LogView { ViewModel = logViewModel };

            var logDialog = DialogUtils.CreateDialog( logView );

            // Each dialog owns its own token source. The Closed handler cancels and disposes it,
            // which ends the polling loop.
            var cts    = new CancellationTokenSource();
            var token = cts.Token;

            logDialog.Shown += async( sender, args ) => {
                               // Holds the TimeStamp of the last log response and starts at 0, so
                               // the first request asks from timestamp 0.
                               long version = 0;
                               try {
                                   while (!token.IsCancellationRequested) {
                                       // While the log view model is disabled, the loop only waits
                                       // in 50 ms steps and fetches nothing.
                                       if ( !logViewModel.IsEnabled ) {
                                           await Task.Delay( 50, token );
                                           continue;
                                       }

                                       // The lambda captures this copy, so the request uses the
                                       // timestamp as it was before version is overwritten below.
                                       var lastVersion = version;
                                       // A retry count of 1 means a single attempt per poll. A
                                       // failure yields null and the loop simply tries again next
                                       // cycle.
                                       var data = await Task.Run( () => GetDeviceLog( item.Device, new LogRequest() {
                                                                                                                          TimeStamp = lastVersion
                                                                                                                      }, 1, token ), token );

                                       if ( data != null ) {
                                           version = data.TimeStamp;
                                           // Entries are added only when the timestamp moved. For
                                           // example, lastVersion 0 and a response TimeStamp of
                                           // 120 adds the entries and the next request sends 120;
                                           // a later response still at 120 adds nothing.
                                           if ( version != lastVersion && data.Entries != null ) {
                                               logViewModel.AddLog( data.Entries.Select( LogViewModel.Parse ).ToList() );
                                           }
                                       }

                                       // Cancelling during either delay throws
                                       // OperationCanceledException, which the empty catch below
                                       // absorbs to end the handler quietly.
                                       await Task.Delay( 1000, token );
                                   }
                               } catch (OperationCanceledException) {
                               }
                           };

            // On close the handler stops polling, releases the token source and clears the flag.
            // Update then refreshes the state of the action.
            logDialog.Closed += ( sender, args ) => {
                                cts.Cancel();
                                cts.Dispose();
                                _isLogShown = false;
                                Update();
                            };

            DialogUtils.Show( logDialog, FormWindowState.Normal );

            // Setting the flag makes CanExecuteShowLogCommand return false; Update refreshes the
            // action.
            _isLogShown = true;
            Update();
        }

        /// <summary>Retrieves the device's log.</summary>
        /// <param name="device">The device.</param>
        /// <param name="logRequest">The request.</param>
        /// <param name="maxRetryCount">The maximum number of attempts.</param>
        /// <param name="token">The token.</param>
        private async Task<LogResponse> GetDeviceLog( Device device, LogRequest logRequest, int maxRetryCount, CancellationToken token ) {
            // A device with ParentId 0 has no parent server to connect to, so there is no log to
            // fetch.
            if (device.ParentId == 0) {
                return null;
            }

            try {
                // Built from 1 s and 5 s spans. Step is the wait before the next attempt, and
                // Increment advances it after each wait.
                var retryCounter = new AutoIncrementalStep( TimeSpan.FromSeconds( 1 ), TimeSpan.FromSeconds( 5 ) );
                var retryCount   = 1;

                var conn = await Globals.GetConnectionAsync( device.ParentId );
                // The connection is used only inside this UseRef scope.
                using ( conn.UseRef() ) {
                    await conn.EnsureConnectionAsync( token );

                    if (token.IsCancellationRequested) {
                        return null;
                    }

                    while (true) {
                        try {
                            var requestJson = Serializer.Default.Serialize( logRequest );

                            var isCompressed = false;
                            // The service sets isCompressed through the out parameter. When it is
                            // true, the payload is decompressed before it is deserialized.
                            var json = await conn.DataManager.DoAsync( x => x.GetDeviceLog( device.Id, requestJson, out isCompressed ), token );

                            var data = isCompressed ? VMSManagedDevices.Serialization.Helpers.Decompress( json ) : json;

                            return Serializer.Default.Deserialize<LogResponse>( data );
                        } catch (Exception) {
                            // retryCount starts at 1, so with maxRetryCount 1 the first failure
                            // stops the loop. With 3, there are three attempts with two waits
                            // between them.
                            if (retryCount == maxRetryCount) {
                                break;
                            }
                        }

                        await Task.Delay( retryCounter.Step, token );
                        retryCounter.Increment();
                        retryCount++;

                        // A cancellation seen after the wait stops retrying and returns null.
                        if (token.IsCancellationRequested) {
                            break;
                        }
                    }

                    return null;
                }
            } catch {
                // Any exception, including a failed connection or a cancelled delay, turns into a
                // null result, so callers never see an exception from here.
                return null;
            }
        }

        /// <summary>
        /// Runs ExecuteShowLogCommand for a given item; the ShowLog user action invokes it with
        /// Current.
        /// </summary>
        private readonly HardCommand<DevicesResourceTableItem> _defaultCommand;
        /// <summary>
        /// True while a log dialog opened by this view model is open.
        /// </summary>
        private          Boolean                               _isLogShown;
    }
}
