using System;
using System.Collections.Generic;
using System.Threading;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Runs actions later on the UI thread, each pending action once: posting an action that is
    /// already waiting (the same method on the same object) does not queue it again, so a burst of
    /// changes leads to one run.
    /// </summary>
    public static class ScheduledAction
    {
        private static readonly object Sync = new object();
        private static readonly HashSet<Action> Pending = new HashSet<Action>();

        /// <summary>
        /// Posts <paramref name="action"/> to the current synchronization context (the UI thread)
        /// unless it is waiting there already; without a context it runs at once.
        /// </summary>
        public static void PostOnce(Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            var context = SynchronizationContext.Current;
            if (context == null)
            {
                action();
                return;
            }

            lock (Sync)
            {
                if (!Pending.Add(action))
                {
                    return;
                }
            }

            Helpers.Post(context, () =>
            {
                lock (Sync)
                {
                    Pending.Remove(action);
                }

                action();
            });
        }
    }
}
