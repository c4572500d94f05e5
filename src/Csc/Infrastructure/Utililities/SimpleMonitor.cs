using System;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Marks a section in progress: IsBusy while a Use() is not yet disposed (uses nest), so event
    /// handlers can tell their own changes from the user's. Released is raised when the last use
    /// ends.
    /// </summary>
    public class SimpleMonitor
    {
        private int _count;

        public event EventHandler Released;

        public bool IsBusy => _count > 0;

        public IDisposable Use()
        {
            _count++;
            return new Lease(this);
        }

        private void Release()
        {
            _count--;
            if (_count == 0)
            {
                Released?.Invoke(this, EventArgs.Empty);
            }
        }

        private sealed class Lease : IDisposable
        {
            private SimpleMonitor _monitor;

            public Lease(SimpleMonitor monitor)
            {
                _monitor = monitor;
            }

            public void Dispose()
            {
                _monitor?.Release();
                _monitor = null;
            }
        }
    }
}
