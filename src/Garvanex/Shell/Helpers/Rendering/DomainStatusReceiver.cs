/*
 * Receives a domain's status callbacks and turns them into signals for a waiting thread. Connect
 * and disconnect set the connection flag and then signal the connection event. A disconnect also
 * records the error code. A domain resource change signals the second event. All other callbacks
 * are ignored. The events belong to the caller, which waits on them.
 */
using System.Threading;

namespace Garvanex.Shell.Helpers.Rendering
{
    public class DomainStatusReceiver : Clt.IManagedDomainStatusHandler
    {
        private readonly ManualResetEvent _connectionStateChanged;
        private readonly ManualResetEvent _domainResourcesChanged;
        /// <summary>
        /// Volatile because the callbacks write these fields on another thread, while the thread
        /// that waits on the events reads them.
        /// </summary>
        private volatile bool _isConnected;
        private volatile int _result;

        public DomainStatusReceiver(ManualResetEvent connectionStateChanged, ManualResetEvent domainResourcesChanged)
        {
            _connectionStateChanged = connectionStateChanged;
            _domainResourcesChanged = domainResourcesChanged;
        }

        public int Result
        {
            get { return _result; }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
        }


        public void OnConnected(Clt.DomainStatusConnectingEventArgs args)
        {
            // The flag is written before Set, so a waiter that wakes up sees the new state.
            _isConnected = true;
            _connectionStateChanged.Set();
        }

        public void OnDisconnected(Clt.DomainStatusDisconnectingEventArgs args)
        {
            _isConnected = false;
            // Only a disconnect sets Result, so it stays 0 until one happens.
            _result = args.ErrorCode;
            _connectionStateChanged.Set();
        }

        public void OnUpgradeOffered(Clt.ClientUpgradeOfferingEventArgs args)
        {
        }

        public void OnLicenseInfo(Clt.LicenseInfoEventArgs args)
        {
        }

        public void OnDomainResourcesChanged(Clt.DomainResourceUpdatingEventArgs args)
        {
            // Both events are manual reset, so once set they stay signalled and later waits return
            // at once.
            _domainResourcesChanged.Set();
        }

        public void OnVideoWallCommand(Clt.DomainResources.VideoWallCommand command)
        {
        }

        public void OnExternalServiceEvent(Clt.DomainResources.ExternalServiceEvent command)
        {
        }

        public void OnExternalServiceSearchResult(Clt.DomainResources.ExternalServiceSearchResult command)
        {
        }

        public void OnShowMessageCommand(Clt.DomainResources.ShowMessageCommand command)
        {
        }

        public void OnAlertBookmarksUpdate(Clt.AlertBookmarksUpdatingEventArgs args)
        {
        }
    }
}
