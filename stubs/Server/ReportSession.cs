// Stand-in for the video management server's ReportSession: one run of a report, reporting to its handler on a worker
// thread. The stand-in server has no report generator: a started run ends with NotConfigured and no file, an unknown
// report with ObjectNotFound; a cancelled run reports nothing more.

using System.Threading.Tasks;

namespace CentralServer
{
    public class ReportSession
    {
        private readonly object _sync = new object();
        private readonly IManagedReportHandler _handler;
        private readonly ServerErrorCode _outcome;
        private bool _started;
        private bool _cancelled;

        public ReportSession(IManagedReportHandler handler, ServerErrorCode outcome)
        {
            _handler = handler;
            _outcome = outcome;
        }

        /// <summary>
        /// Starts the run once; later calls do nothing.
        /// </summary>
        public void StartReport()
        {
            lock (_sync)
            {
                if (_started || _cancelled)
                {
                    return;
                }

                _started = true;
            }

            Task.Run(() =>
            {
                if (IsCancelled)
                {
                    return;
                }

                _handler?.OnReportProgress(0);
                var result = new ReportResult
                {
                    ResultCode = unchecked((int)_outcome),
                    Status = _outcome == ServerErrorCode.Succeeded ? ReportResult.Statuses.Completed : ReportResult.Statuses.Failed
                };
                if (!IsCancelled)
                {
                    _handler?.OnReportCompleted(result);
                }
            });
        }

        public void CancelReport()
        {
            lock (_sync)
            {
                _cancelled = true;
            }
        }

        private bool IsCancelled
        {
            get
            {
                lock (_sync)
                {
                    return _cancelled;
                }
            }
        }
    }
}
