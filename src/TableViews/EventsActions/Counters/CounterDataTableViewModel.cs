/*
 * Table model for counters that loads every counter from the current session and lets the user
 * erase the stored data of selected counters. Reloads keep the existing row object for a counter
 * unless that row has reached Deleted, so the State set by an erase run survives a refresh. An
 * erase run moves each eligible row through Queued, Deleting and then Deleted or Failed, resetting
 * that row in Items after each change. Rows are handled one after another, each over a connection
 * to its own counter's server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Counters
{
    public class CounterDataTableViewModel : TableViewModel<CounterDataGridItem>
    {
        #region fields ................................................................................

        /// <summary>
        /// Source of the token read by erase runs; once cancellation is requested, a run stops
        /// before deleting the next row.
        /// </summary>
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();

        /// <summary>
        /// Compares counters when a reload matches fetched counters to existing rows; the
        /// constructor prepares it for Counter.
        /// </summary>
        private readonly EqualityComparer _eq;
        #endregion

        #region constructors...........................................................................

        /// <summary>
        /// Constructor
        /// </summary>
        public CounterDataTableViewModel()
        {
            // Enabled through CanExecuteEraseCounterDataCommand, so it is only available when at
            // least one selected row has no state or has failed.
            this.Actions.Add(new UserAction(this.ExecuteEraseCounterDataCommand, this.CanExecuteEraseCounterDataCommand)
            {
                Text = Resources.CountersTableViewModel_Delete_vca_data,
                ActionType = UserActionType.Other
            });

            this._eq = new EqualityComparer();
            this._eq.Reset<Counter>();
        }
        #endregion

        #region model access...........................................................................

        /// <summary>
        /// Gets the vca data
        /// </summary>
        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            // The rest of the load, including the loop over fetched counters, runs on a thread
            // pool thread.
            await ContextSwitcher.SwitchToThreadPool();

            var counters = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetCounters());

            List<CounterDataGridItem> data = new List<CounterDataGridItem>();
            foreach (var counter in counters)
            {
                // A row already showing this counter is reused unless it is Deleted. Example: a
                // row left Failed by an erase keeps its object and Failed state after a refresh,
                // while a Deleted row is replaced by a new item whose State is null, which makes
                // it erasable again.
                var counterItem = this.Items.FirstOrDefault(x => x.State != CounterDataOperationState.Deleted && this._eq.GetComparer<Counter>().Compare(x.Counter, counter)) ??
                          new CounterDataGridItem(counter);

                      data.Add(counterItem);
            }

            return new GetDataResponse(data);
        }
        #endregion

        #region commands...............................................................

        /// <summary>
        /// Can execute erase vca data command
        /// </summary>
        private bool CanExecuteEraseCounterDataCommand()
        {
            // Example: with one Deleted and one Failed row selected this returns true, and the
            // erase run then processes only the Failed row.
            return this.GetSelectedItems().Any(x => !x.State.HasValue || x.State == CounterDataOperationState.Failed);
        }

        /// <summary>
        /// Erase vca data command execution
        /// </summary>
        private async void ExecuteEraseCounterDataCommand()
        {
            if (DialogUtils.ShowConfirmation(Resources.CounterDataViewModel_Delete_Format, null,
                Resources.DeleteRequest, MessageBoxIcon.Question, "{273EA6CC-6EDD-4265-AD01-3DC348B1D300}") != DialogResult.Yes)
                return;

            var token = this._cts.Token;

            this.Update();

            try
            {
                // All eligible rows are marked Queued before any delete starts; Queued is neither
                // null nor Failed, so these rows drop out of CanExecuteEraseCounterDataCommand and
                // a second click cannot queue them again.
                var items = this.GetSelectedItems().Where(x => !x.State.HasValue || x.State == CounterDataOperationState.Failed).ToList();
                foreach (var item in items)
                {
                    item.State = CounterDataOperationState.Queued;
                    this.ResetItem(item);
                }

                foreach (var item in items)
                {
                    // Each row awaits a connection to its own counter's server; an exception while
                    // getting it leaves this loop and reaches the outer catch.
                    var connection = await Globals.GetConnectionAsync(item.Counter.ServerId);
                    using (connection.UseRef())
                    {
                        // This catch takes any exception from connecting or deleting, including a
                        // cancellation thrown through the token, marks only this row Failed and
                        // goes on to the next row.
                        try
                        {
                            await connection.EnsureConnectionAsync(token);

                            // Returning here leaves this row and every later one Queued; the
                            // finally block still runs.
                            if (token.IsCancellationRequested)
                            {
                                return;
                            }

                            var counter = item.Counter;
                            item.State = CounterDataOperationState.Deleting;
                            this.ResetItem(item);
                            await connection.DataManager.DoAsync(x => x.DeleteCounterData(counter), token);
                            item.State = CounterDataOperationState.Deleted;
                            this.ResetItem(item);
                        }
                        catch (Exception)
                        {
                            item.State = CounterDataOperationState.Failed;
                            this.ResetItem(item);
                        }
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Getting a row's server connection failed: shown, and the rows not reached stay
                // Queued, as on cancellation.
                DialogUtils.ShowExceptionDialog(ex);
            }
            finally
            {
                this.Update();
            }
        }

        /// <summary>
        /// Reset one item in the table
        /// </summary>
        private void ResetItem(CounterDataGridItem item)
        {
            // The row is located by its position in Items so that only this row is reset after its
            // State changes.
            int index = this.Items.IndexOf(item);
            this.Items.ResetItem(index);
        }
        #endregion
    }
}
