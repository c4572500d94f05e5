using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Csc.Infrastructure.Extensions
{
    /// <summary>
    /// Moves the rest of an async method off the UI thread: after
    /// <c>await ContextSwitcher.SwitchToThreadPool()</c> the method goes on on a pool thread, so
    /// blocking calls there do not freeze the window (controls must not be touched there).
    /// </summary>
    public static class ContextSwitcher
    {
        public static ThreadPoolAwaitable SwitchToThreadPool()
        {
            return new ThreadPoolAwaitable();
        }

        public struct ThreadPoolAwaitable : INotifyCompletion
        {
            public ThreadPoolAwaitable GetAwaiter()
            {
                return this;
            }

            /// <summary>
            /// Already on a pool thread (and not in a synchronization context) there is nothing to
            /// switch.
            /// </summary>
            public bool IsCompleted => Thread.CurrentThread.IsThreadPoolThread && SynchronizationContext.Current == null;

            public void OnCompleted(Action continuation)
            {
                Task.Run(continuation);
            }

            public void GetResult()
            {
            }
        }
    }
}
