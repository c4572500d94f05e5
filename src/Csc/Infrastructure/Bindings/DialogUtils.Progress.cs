/*
 * Shows a small modeless progress window while asynchronous work runs, either around a task
 * already started or around work that reports ProgressUpdateMessage values. ProgressWindow owns
 * the form: Open shows it, Report updates the label and bar, Close closes it and Dispose releases
 * it. Every entry point calls Close in a finally, so the window goes away whether the work ends,
 * fails or is cancelled. When a CancellationTokenSource is given, a Cancel button cancels it.
 * ShowDialogAsync turns the closing of any form into a task.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    public static partial class DialogUtils
    {
        /// <summary>
        /// Shows a progress window (caption, text, a bar, and Cancel when cts is given) while the
        /// task runs, and returns when it has ended; its exception is passed on.
        /// </summary>
        public static async Task DoWithUiProgressAsync(this Task task, string caption, string text = null, CancellationTokenSource cts = null)
        {
            // The caller has already started the task, so cts only feeds the Cancel button here.
            // The task stops only if it watches that token itself.
            using (var window = new ProgressWindow(caption, text, cts))
            {
                window.Open();
                try
                {
                    // A failing task's exception is rethrown here, after the finally has closed
                    // the window.
                    await task;
                }
                finally
                {
                    window.Close();
                }
            }
        }

        public static async Task<T> DoWithUiProgressAsync<T>(this Task<T> task, string caption, string text = null, CancellationTokenSource cts = null)
        {
            await DoWithUiProgressAsync((Task)task, caption, text, cts);
            // The task has ended by this point, so Result does not block. A failed task has
            // already thrown at the await above.
            return task.Result;
        }

        /// <summary>
        /// Runs work with a progress window whose text and bar follow the reports of work.
        /// </summary>
        public static Task DoWithUiProgressAsync(Func<IProgress<ProgressUpdateMessage>, CancellationToken, Task> work, string caption,
            CancellationTokenSource cts = null)
        {
            // Goes through the generic overload with a bool result that is thrown away.
            return DoWithUiProgressAsync<bool>(async (progress, token) =>
            {
                await work(progress, token);
                return true;
            }, caption, cts);
        }

        public static async Task<T> DoWithUiProgressAsync<T>(Func<IProgress<ProgressUpdateMessage>, CancellationToken, Task<T>> work, string caption,
            CancellationTokenSource cts = null)
        {
            using (var window = new ProgressWindow(caption, null, cts))
            {
                // Progress<T> captures the synchronization context current when it is built. When
                // it is built on the UI thread, window.Report runs there even if the work reports
                // from another thread.
                var progress = new Progress<ProgressUpdateMessage>(window.Report);
                window.Open();
                try
                {
                    // Without cts the work gets CancellationToken.None, which never cancels.
                    return await work(progress, cts?.Token ?? CancellationToken.None);
                }
                finally
                {
                    window.Close();
                }
            }
        }

        /// <summary>
        /// Shows the form without blocking; the task ends when the form is closed.
        /// </summary>
        public static Task<DialogResult> ShowDialogAsync(Form form, FormWindowState windowState = FormWindowState.Normal)
        {
            var completion = new TaskCompletionSource<DialogResult>();
            // Subscribed before Show, so no close is missed. TrySetResult does not throw if the
            // task already has a result.
            form.FormClosed += (sender, e) => completion.TrySetResult(form.DialogResult);
            Show(form, windowState);
            return completion.Task;
        }

        private sealed class ProgressWindow : IDisposable
        {
            private readonly Form _form;
            private readonly Label _label;
            private readonly ProgressBar _bar;

            public ProgressWindow(string caption, string text, CancellationTokenSource cts)
            {
                // The extra 30 pixels of height, 110 against 80, make room for the Cancel button
                // at y 72 when cts is given.
                _form = new Form
                {
                    Text = caption ?? DefaultCaption,
                    FormBorderStyle = FormBorderStyle.FixedDialog,
                    ControlBox = false,
                    ShowInTaskbar = false,
                    StartPosition = FormStartPosition.CenterParent,
                    ClientSize = new Size(360, cts != null ? 110 : 80)
                };
                _label = new Label { Text = text ?? caption, Location = new Point(12, 12), Size = new Size(336, 20), AutoEllipsis = true };
                // Marquee shows activity without a value until the first report that carries one.
                _bar = new ProgressBar { Location = new Point(12, 40), Size = new Size(336, 20), Style = ProgressBarStyle.Marquee };
                _form.Controls.Add(_label);
                _form.Controls.Add(_bar);
                if (cts != null)
                {
                    var cancel = new Button { Text = "Cancel", Location = new Point(273, 72), Size = new Size(75, 26) };
                    cancel.Click += (sender, e) =>
                    {
                        // The button is disabled at once, so only the first click cancels.
                        cancel.Enabled = false;
                        cts.Cancel();
                    };
                    _form.Controls.Add(cancel);
                }
            }

            public void Open()
            {
                Show(_form);
            }

            public void Report(ProgressUpdateMessage message)
            {
                // Reports queued before the window closed can still arrive after it was closed and
                // disposed. They are dropped here.
                if (message == null || _form.IsDisposed)
                {
                    return;
                }

                if (message.Text != null)
                {
                    _label.Text = message.Text;
                }

                if (message.Value.HasValue)
                {
                    _bar.Style = ProgressBarStyle.Continuous;
                    // The value is clamped to the bar's range, 0 to 100 by default, because
                    // ProgressBar.Value throws outside it. For example, 150 shows as 100 and -5 as
                    // 0.
                    _bar.Value = Math.Max(_bar.Minimum, Math.Min(_bar.Maximum, message.Value.Value));
                }
            }

            public void Close()
            {
                if (!_form.IsDisposed)
                {
                    _form.Close();
                }
            }

            public void Dispose()
            {
                _form.Dispose();
            }
        }
    }
}
