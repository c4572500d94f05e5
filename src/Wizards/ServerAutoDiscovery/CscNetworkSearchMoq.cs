/*
 * Simulates a network search. StartSearch creates a threading timer that first fires after 5
 * seconds and then every 5 seconds. Each tick reports an invented server to the handler set
 * through SetHandler. The callbacks run on thread-pool threads, not on the UI thread. StopSearch
 * and Dispose end the reports.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    public class CscNetworkSearchMoq : ICscNetworkSearch
    {
        private ICscNetworkServerSearchHandler _handler;
        private System.Threading.Timer _timer;

        #region ICscNetworkSearch Members

        public void Dispose()
        {
            StopSearch();
        }

        public void SetHandler(ICscNetworkServerSearchHandler handler)
        {
            _handler = handler;
        }

        private void OnTimer(object state)
        {
            if (_handler != null)
            {
                // Random.Next(255) gives 0 to 254 for each octet, Port is the current minute (0 to
                // 59), and ServerId is 0 to 9, so ids repeat across ticks.
                Random r = new Random();
                _handler.OnServerSearchProgress(new CscFoundNetworkServerMoq()
                {
                    Host = string.Concat(r.Next(255).ToString(), ".", r.Next(255).ToString(), ".", r.Next(255).ToString(), ".", r.Next(255).ToString()),
                    Port = DateTime.Now.Minute,
                    ServerId = r.Next(10).ToString(CultureInfo.InvariantCulture)
                });
            }
        }

        public void StartSearch()
        {
            // The due time and the period are both 5000 ms.
            _timer = new System.Threading.Timer(OnTimer, null, TimeSpan.FromMilliseconds(5000.0), TimeSpan.FromMilliseconds(5000.0));
        }

        public void StopSearch()
        {
            // Once the timer is disposed and cleared, further calls do nothing.
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        #endregion
    }
}
