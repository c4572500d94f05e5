// Stand-in for the device library's host ping: on a worker thread, pings a loopback host for real and hands the result
// to its handler; any other host is unreachable, as the stand-in server reaches nothing beyond this machine.
using System;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace VMSManagedDevices.Serialization.Data
{
    public class HostPing : IDisposable
    {
        private readonly object _sync = new object();
        private IHostPingHandler _handler;
        private bool _disposed;

        public void SetHandler(IHostPingHandler handler)
        {
            lock (_sync)
                _handler = handler;
        }

        /// <summary>
        /// Starts one ping of host; the handler gets the round-trip time, or a nonzero error code when
        /// the host does not answer within timeoutMs.
        /// </summary>
        public void StartPing(string host, int timeoutMs)
        {
            Task.Run(() =>
            {
                var response = new HostPingResponse();
                try
                {
                    if (!IsLoopback(host))
                    {
                        response.ErrorCode = (int)IPStatus.DestinationHostUnreachable;
                    }
                    else
                    using (var ping = new Ping())
                    {
                        var reply = ping.Send(host, timeoutMs);
                        response.ErrorCode = reply.Status == IPStatus.Success ? 0 : (int)reply.Status;
                        response.TimeMs = (int)reply.RoundtripTime;
                    }
                }
                catch (Exception)
                {
                    response.ErrorCode = -1;
                }
                IHostPingHandler handler;
                lock (_sync)
                    handler = _disposed ? null : _handler;
                handler?.OnHostPingComplete(response);
            });
        }

        private static bool IsLoopback(string host)
        {
            return string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                || (System.Net.IPAddress.TryParse(host, out var address) && System.Net.IPAddress.IsLoopback(address));
        }

        public void Dispose()
        {
            lock (_sync)
            {
                _disposed = true;
                _handler = null;
            }
        }
    }
}
