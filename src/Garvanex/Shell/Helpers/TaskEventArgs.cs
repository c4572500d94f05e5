/*
 * Carries a task together with its cancellation token to event handlers: the generic class for
 * tasks with a T result, the other for tasks without one. Both values are set only in the
 * constructor because the setters are private.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Garvanex.Shell.Helpers
{
    /// <summary>
    /// Provides data for task event handler with specified value type
    /// </summary>
    /// <typeparam name="T">Value of task result</typeparam>
    public class TaskEventArgs<T>
    {
        public TaskEventArgs(Task<T> task, CancellationToken cancellationToken)
        {
            Task = task;
            CancellationToken = cancellationToken;
        }

        public Task<T> Task { get; private set; }

        public CancellationToken CancellationToken { get; private set; }
    }

    public class TaskEventArgs
    {
        public TaskEventArgs(Task task, CancellationToken cancellationToken)
        {
            Task = task;
            CancellationToken = cancellationToken;
        }

        public Task Task { get; private set; }

        public CancellationToken CancellationToken { get; private set; }
    }
}
