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

        /// <summary>
        /// Lets the awaits inside a using block go on on pool threads.
        /// </summary>
        public static class ThreadPoolContextSwitcher
        {
            /// <summary>
            /// Takes the synchronization context (the UI thread's) off the current thread until
            /// the result is disposed, so the awaits in between continue on pool threads;
            /// Switched tells whether there was a context to take off.
            /// </summary>
            public static ContextSwitch SwitchOnce()
            {
                return new ContextSwitch(SynchronizationContext.Current);
            }
        }

        public sealed class ContextSwitch : IDisposable
        {
            private readonly SynchronizationContext _context;
            private readonly int _threadId;

            internal ContextSwitch(SynchronizationContext context)
            {
                _context = context;
                _threadId = Thread.CurrentThread.ManagedThreadId;
                if (context != null)
                {
                    SynchronizationContext.SetSynchronizationContext(null);
                }
            }

            public bool Switched => _context != null;

            /// <summary>
            /// Gives the context back, on the thread it was taken from (a pool thread that the
            /// block ended on keeps none).
            /// </summary>
            public void Dispose()
            {
                if (_context != null && Thread.CurrentThread.ManagedThreadId == _threadId)
                {
                    SynchronizationContext.SetSynchronizationContext(_context);
                }
            }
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
