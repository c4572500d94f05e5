using System;
using System.Threading;
using Csc.Infrastructure.Bindings;

namespace Csc.Infrastructure.Utililities
{
    public static class SynchronizationContextExtensions
    {
        /// <summary>
        /// Runs the action later on the context's thread (the UI thread) with the UI culture;
        /// without a context it runs at once.
        /// </summary>
        public static void Post(this SynchronizationContext context, Action action)
        {
            Helpers.Post(context, action);
        }

        /// <summary>
        /// Runs the action on the context's thread and waits until it has run; without a context
        /// it runs at once.
        /// </summary>
        public static void Send(this SynchronizationContext context, Action action)
        {
            if (action == null)
            {
                return;
            }

            if (context == null)
            {
                action();
                return;
            }

            context.Send(state => action(), null);
        }
    }
}
