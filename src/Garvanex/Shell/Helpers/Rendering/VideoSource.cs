/*
 * Connects to a domain, waits for the connection and its resources, then opens one channel by id.
 * All created objects go into one collection, which Dispose releases together. Connect blocks. It
 * waits up to 60 seconds for a connection report and then, with no time limit, for a resource
 * update. Exceptions are swallowed. Created is raised whatever the outcome, so Channel may still
 * be null when handlers run.
 */
using System;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Utililities;
using Clt;

namespace Garvanex.Shell.Helpers.Rendering
{
    public class VideoSource : IDisposable
    {
        private Channel _channel;
        private Domain _domain;
        private readonly DisposableCollection _disposableCollection = new DisposableCollection();
        private Domains _domains;

        public Channel Channel
        {
            get { return _channel; }
        }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            if (IsDisposed)
                return;

            IsDisposed = true;
            _disposableCollection.Dispose();
        }

        public int Connect(int id, SubstreamMode substreamMode, ConnectionArgs connectionArgs)
        {
            // Declared outside the try, so the return value can still look at it after an
            // exception.
            DomainStatusReceiver statusReceiver = null; 
            try
            {
                _domains = new Domains();
                _disposableCollection.Add(_domains);

                // Adds the domain under a fixed id.
                _domain = _domains.AddDomainEx(Guid.Parse("{D503C553-E2CD-4223-A114-16401D4D56D2}"));
                _disposableCollection.Add(_domain);

                var resourceChangedEvent = new System.Threading.ManualResetEvent(false);
                _disposableCollection.Add(resourceChangedEvent);

                var connectionEvent = new System.Threading.ManualResetEvent(false);
                _disposableCollection.Add(connectionEvent);

                // The receiver signals connectionEvent on connect or disconnect, and
                // resourceChangedEvent on a resource update.
                statusReceiver = new DomainStatusReceiver(connectionEvent, resourceChangedEvent);
                _domain.AddStatusHandler(statusReceiver);

                var args = new DomainConnectArgs()
                {
                    Host = connectionArgs.Host,
                    User = connectionArgs.Username,
                    Password = connectionArgs.Password,
                    RememberPassword = true,
                    UseMulticast = false,
                    TwoFactorAuthToken = connectionArgs.TwoFactorAuthToken,
                    CloudConnectionData = connectionArgs.GetCloudConnectionData()
                };
                _domain.Connect(args);
                // The return value is ignored. IsConnected decides what happens after a timeout.
                connectionEvent.WaitOne(new TimeSpan(0, 0, 60));

                if (statusReceiver.IsConnected)
                {
                    // Waits with no time limit for the domain's resources, since the channel is
                    // created only after that.
                    resourceChangedEvent.WaitOne();
                    _channel = _domain.CreateChannel(id);
                    _disposableCollection.Add(_channel);
                    _channel.SetSubstreamMode(substreamMode);
                }
                else
                {
                    // Not connected, whether by timeout or by a reported disconnect, so the
                    // attempt is dropped and no channel is made.
                    _domain.Disconnect();
                }
            }
            catch (Exception)
            {
            }

            OnCreated();
            // Returns 0 when connected, or when the receiver was never created because of an early
            // exception. Otherwise it returns the error code from the last disconnect.
            return statusReceiver == null || statusReceiver.IsConnected ? 0 : statusReceiver.Result;
        }

        public Task<int> ConnectAsync(int id, SubstreamMode substreamMode, ConnectionArgs connectionArgs)
        {
            // Runs Connect on a thread-pool thread, so Created is raised on that thread.
            return Task.Run(() => Connect(id, substreamMode, connectionArgs));
        }

        public event EventHandler Created;

        public void SetSubstreamMode(SubstreamMode substreamMode)
        {
            // Does nothing until a channel exists.
            _channel?.SetSubstreamMode(substreamMode);
        }

        protected virtual void OnCreated()
        {
            Created?.Invoke(this, EventArgs.Empty);
        }
    }
}
