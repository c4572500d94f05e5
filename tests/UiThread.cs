using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Garvanex.Shell.Tests
{
    /// <summary>
    /// Windows Forms under Mono binds its message queues, timers and the control behind every
    /// WindowsFormsSynchronizationContext to the thread that first uses them, while xunit runs each test on whatever
    /// pool thread is free: so every test that makes controls runs its body on this one thread, as the program runs
    /// all of its windows on its main thread.
    /// </summary>
    internal static class UiThread
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static UiThread()
        {
            var thread = new Thread(() =>
            {
                foreach (var action in Work.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true, Name = "UI" };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action test)
        {
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try
                    {
                        SynchronizationContext.SetSynchronizationContext(null);
                        test();
                    }
                    catch (Exception e)
                    {
                        error = ExceptionDispatchInfo.Capture(e);
                    }
                    finally
                    {
                        SynchronizationContext.SetSynchronizationContext(null);
                        done.Set();
                    }
                });
                done.Wait();
            }

            error?.Throw();
        }
    }
}
