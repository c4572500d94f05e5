using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Csc.Infrastructure.Extensions
{
    /// <summary>
    /// Waiting for tasks with a cancellation token, and running async work on a synchronization
    /// context.
    /// </summary>
    public static class AsyncExtensions
    {
        /// <summary>
        /// Waits for the task until it ends or the token is cancelled; on cancellation an
        /// OperationCanceledException is thrown and the task goes on unobserved.
        /// </summary>
        public static async Task WaitAsync(this Task task, CancellationToken cancellationToken)
        {
            if (!cancellationToken.CanBeCanceled || task.IsCompleted)
            {
                await task;
                return;
            }

            var cancelled = new TaskCompletionSource<bool>();
            using (cancellationToken.Register(() => cancelled.TrySetResult(true)))
            {
                if (await Task.WhenAny(task, cancelled.Task) != task)
                {
                    ObserveException(task);
                    throw new OperationCanceledException(cancellationToken);
                }
            }

            await task;
        }

        public static async Task<T> WaitAsync<T>(this Task<T> task, CancellationToken cancellationToken)
        {
            await ((Task)task).WaitAsync(cancellationToken);
            return task.Result;
        }

        /// <summary>
        /// Waits for <paramref name="task"/> to end, also when it is cancelled (no exception for
        /// that); other failures are thrown.
        /// </summary>
        public static async Task WaitCompleteAsync(this Task task)
        {
            try
            {
                await task;
            }
            catch (OperationCanceledException)
            {
                // The caller looks at its token itself.
            }
        }

        /// <summary>
        /// The task's result when it ends; default when it is cancelled (no exception for that);
        /// other failures are thrown.
        /// </summary>
        public static async Task<T> WaitCompleteAsync<T>(this Task<T> task)
        {
            try
            {
                return await task;
            }
            catch (OperationCanceledException)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Ends with true when the UI thread that calls it next goes idle (all its pending
        /// messages handled); cancelled when the token is cancelled first.
        /// </summary>
        public static Task<bool> WaitApplicationIdleAsync(this CancellationToken cancellationToken)
        {
            var completion = new TaskCompletionSource<bool>();
            if (cancellationToken.IsCancellationRequested)
            {
                completion.SetCanceled();
                return completion.Task;
            }

            var registration = cancellationToken.Register(() => completion.TrySetCanceled());
            EventHandler onIdle = null;
            onIdle = (sender, e) =>
            {
                // Idle handlers belong to the thread that added them, so the handler removes itself.
                Application.Idle -= onIdle;
                registration.Dispose();
                completion.TrySetResult(true);
            };
            Application.Idle += onIdle;
            return completion.Task;
        }

        /// <summary>
        /// The task's result, waited for on the calling thread while its window keeps handling
        /// messages (so work the task posts to the UI thread can run).
        /// </summary>
        public static T WaitSync<T>(this Task<T> task)
        {
            WaitWithDoEvents(task, CancellationToken.None);
            return task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Waits on the UI thread for <paramref name="task"/> to end (or for the token to be
        /// cancelled) while the window keeps handling its messages.
        /// </summary>
        public static void WaitWithDoEvents(this Task task, CancellationToken cancellationToken)
        {
            while (!task.IsCompleted && !cancellationToken.IsCancellationRequested)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the async work on the context (the UI thread); the task ends when the work has
        /// ended, with its exception.
        /// </summary>
        public static Task PostAsync(this SynchronizationContext context, Func<Task> work)
        {
            var completion = new TaskCompletionSource<bool>();
            SendOrPostCallback callback = async state =>
            {
                try
                {
                    await work();
                    completion.TrySetResult(true);
                }
                catch (OperationCanceledException)
                {
                    completion.TrySetCanceled();
                }
                catch (Exception e)
                {
                    completion.TrySetException(e);
                }
            };
            if (context != null)
            {
                context.Post(callback, null);
            }
            else
            {
                callback(null);
            }

            return completion.Task;
        }

        private static void ObserveException(Task task)
        {
            task.ContinueWith(t => _ = t.Exception, TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously);
        }
    }
}
