using System;
using System.Linq;
using System.Threading.Tasks;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Helpers
{
    /// <summary>
    /// Provides set of helper methods for <see cref="System.Threading.Tasks.Task"/>
    /// </summary>
    public static class TaskHelpers
    {
        /// <summary>
        /// Handles exceptions that task could throw when running.
        /// </summary>
        /// <param name="task">Task to handle</param>
        /// <param name="action">Handler of exceptions.</param>
        /// <returns>The <see cref="Task"/> sent into this method.</returns>
        private static Task HandleException(this Task task, Action<Task> action)
        {
            // The continuation runs only when the task faults; the returned task is the original
            // one, not the continuation.
            task.ContinueWith(action, TaskContinuationOptions.OnlyOnFaulted);
            return task;
        }

        /// <summary>
        /// Handles exceptions in managed way and shows proper messages to user.
        /// </summary>
        /// <param name="task">Task to handle.</param>
        /// <returns>The <see cref="Task"/> sent into this method.</returns>
        public static Task HandleAndShowException(this Task task)
        {
            Action<Task> action = x =>
            {
                if(x.Exception != null)
                {
                    // Flatten unwraps nested AggregateExceptions so every inner message is shown,
                    // one per line.
                    var ex = x.Exception.Flatten();
                    // The continuation gives no scheduler, so ShowError may run on a thread pool
                    // thread.
                    DialogUtils.ShowError(string.Join(Environment.NewLine, ex.InnerExceptions.Select(e => e.Message)));
                }
            };
            return HandleException(task, action);
        }
    }
}
