// Stand-in for the Direct2D scene library's base controller: a reentrant lock around the scene data, the client
// rectangle, and the Updated notice raised by RequestUpdate.
using System;
using System.Threading;
using System.Windows;

namespace Csc.D2D
{
    public abstract class SceneController : IController
    {
        private readonly object _sync = new object();

        public Rect ClientRect { get; set; }

        ISceneData IController.Data => SceneData;

        protected abstract ISceneData SceneData { get; }

        public event EventHandler Updated;

        public IDisposable Lock()
        {
            Monitor.Enter(_sync);
            return new Releaser(_sync);
        }

        public void RequestUpdate()
        {
            Updated?.Invoke(this, EventArgs.Empty);
        }

        private sealed class Releaser : IDisposable
        {
            private object _sync;

            public Releaser(object sync)
            {
                _sync = sync;
            }

            public void Dispose()
            {
                var sync = Interlocked.Exchange(ref _sync, null);
                if (sync != null)
                    Monitor.Exit(sync);
            }
        }
    }
}
