/*
 * Runs one server report for a dialog and holds what the view shows: progress text, busy flag, and
 * the resulting file bytes and type. Execute resets these outputs, subscribes to connection state
 * changes and calls StartReport, which creates a report session through the data manager and
 * starts it; the server then calls back through OnReportCompleted. Completion, Cancel, a creation
 * failure and a disconnect all go through Stop, which, if the report is running, ends the run,
 * cancels any session and unsubscribes. Completed is raised for test runs, nonzero result codes
 * and disconnects.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using System;

namespace Garvanex.Shell.Views.DetailViews.Report
{
    public class ExecuteReportViewModel : ValidatableViewModel, IManagedReportHandler
    {
        /// <summary>
        /// Guards _reportState and _reportSession, which are touched both by server callbacks and
        /// by UI actions.
        /// </summary>
        private readonly object _lock;
        private readonly ReportConfig _reportConfig;
        private readonly bool _test;
        private ReportSession _reportSession;
        /// <summary>
        /// Moves from None to Running and then to Completed, Cancelled or Disconnected. Nothing
        /// sets it back to None, so each instance runs at most one report.
        /// </summary>
        private ReportState _reportState;

        public ExecuteReportViewModel(ReportConfig reportConfig, bool test)
        {
            _lock = new object();
            _reportConfig = reportConfig;
            _test = test;
            Caption = reportConfig.Title;
            UpdateState();
        }

        [NotifyPropertyChanged(false)]
        public string Caption { get; private set; }

        [NotifyPropertyChanged(false)]
        public byte[] FileData { get; private set; }

        [NotifyPropertyChanged(false)]
        public string FileType { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool IsBusy { get; private set; }

        [NotifyPropertyChanged(false)]
        public double Progress { get; private set; }

        [NotifyPropertyChanged(false)]
        public string ProgressText { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool ShowProgress { get; private set; }

        public void Execute()
        {
            lock (_lock)
            {
                // A second Execute, or one after a cancel, finds the state is no longer None and
                // throws.
                if (_reportState != ReportState.None)
                {
                    throw new InvalidOperationException(String.Empty);
                }
            }

            FileData = null;
            FileType = null;
            Progress = 0;
            ShowProgress = true;
            ProgressText = Resources.ExecuteReportViewModel_Generating_report;
            Globals.CurrentSession.Connection.ConnectionStateChanged += Connection_StateChanged;
            IsBusy = true;

            StartReport();
            UpdateState();
        }

        public void OnReportCompleted(ReportResult result)
        {
            lock (_lock)
            {
                // Results that arrive after a cancel or a disconnect are dropped here.
                if (_reportState != ReportState.Running)
                {
                    return;
                }
            }
            Globals.PostOnUi(
                    () =>
                    {
                        Progress = 100;
                        ShowProgress = false;
                        FileData = result.FileData;
                        FileType = result.FileType;
                        Stop(ReportState.Completed);
                        UpdateState();
                        // A normal run with result code 0 does not raise Completed, so the dialog
                        // view model is not told to close and the file stays on show; test runs
                        // and failures do raise it.
                        if (_test || result.ResultCode != 0)
                        {
                            OnCompleted(new ReportCompletedEventArgs(result, _test));
                        }
                    }
                );
        }

        public void OnReportProgress(double progress)
        {
        }

        public void Cancel()
        {
            Stop(ReportState.Cancelled);
        }

        public event EventHandler<ReportCompletedEventArgs> Completed;

        protected virtual void OnCompleted(ReportCompletedEventArgs e)
        {
            Completed?.Invoke(this, e);
        }

        private void Connection_StateChanged(object sender, Csc.Data.ConnectionStateChangedEventArgs e)
        {
            Globals.PostOnUi(() =>
            {
                if (e.ConnectionState == Csc.Data.ConnectionState.Disconnected)
                {
                    Stop(ReportState.Disconnected);
                    // Completed carries a null result here, so handlers must accept a null
                    // ReportResult.
                    OnCompleted(new ReportCompletedEventArgs(null, _test));
                }
            });
        }

        private async void StartReport()
        {
            lock (_lock)
            {
                if (_reportState != ReportState.None)
                {
                    return;
                }

                _reportState = ReportState.Running;
            }

            ReportSession t;

            try
            {
                // A test run passes no config object but the config's id; a normal run passes the
                // config itself and 0.
                if (_test)
                {
                    t = await Globals.CurrentSession.DataManager.DoAsync(x => x.CreateReport(null, _reportConfig.Id, this));
                }
                else
                {
                    t = await Globals.CurrentSession.DataManager.DoAsync(x => x.CreateReport(_reportConfig, 0, this));
                }
            }
            catch (Exception ex)
            {
                // No session was created: the run ends (marquee stopped, unsubscribed) and the
                // failure is shown.
                Stop(ReportState.Cancelled);
                UpdateState();
                DialogUtils.ShowExceptionDialog(ex);
                return;
            }

            lock (_lock)
            {
                // If the run was cancelled while the session was being created, the new session is
                // neither stored nor started.
                if (_reportState != ReportState.Running)
                {
                    return;
                }

                _reportSession = t;
            }

            t.StartReport();
        }

        private void Stop(ReportState state)
        {
            ReportSession t;

            lock (_lock)
            {
                if (_reportState != ReportState.Running)
                {
                    return;
                }

                _reportState = state;
                t = _reportSession;
                _reportSession = null;
            }

            // Cancelling happens outside the lock. t is null when Stop runs before StartReport has
            // stored the session.
            t?.CancelReport();

            IsBusy = false;
            Globals.CurrentSession.Connection.ConnectionStateChanged -= Connection_StateChanged;
            ProgressText = String.Empty;
        }
    }

    public class ReportCompletedEventArgs : EventArgs
    {
        public ReportCompletedEventArgs(ReportResult reportResult, bool test)
        {
            ReportResult = reportResult;
            Test = test;
        }

        public ReportResult ReportResult { get; private set; }

        public bool Test { get; private set; }
    }
}
