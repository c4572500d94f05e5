using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A progress window with a running (marquee) bar and its text, and a Cancel button when
    /// IsCancellable is true; Cancel cancels CancellationToken. Set the properties before
    /// ShowAsync; dispose it after CloseAsync.
    /// </summary>
    public sealed class UiProgress : IDisposable
    {
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();
        private readonly TaskCompletionSource<bool> _closed = new TaskCompletionSource<bool>();
        private Form _form;

        public string MarqueeText { get; set; }

        public string Caption { get; set; }

        public bool IsCancellable { get; set; }

        /// <summary>
        /// Cancelled when the user presses Cancel.
        /// </summary>
        public CancellationToken CancellationToken => _cts.Token;

        /// <summary>
        /// Shows the window without blocking; the task ends when the window is closed.
        /// </summary>
        public Task ShowAsync()
        {
            if (_form == null)
            {
                _form = CreateForm();
                _form.FormClosed += (sender, e) => _closed.TrySetResult(true);
                DialogUtils.Show(_form);
            }

            return _closed.Task;
        }

        /// <summary>
        /// Closes the window (when shown); the task ends once it is closed.
        /// </summary>
        public Task CloseAsync()
        {
            if (_form == null || _form.IsDisposed)
            {
                _closed.TrySetResult(true);
            }
            else
            {
                _form.Close();
            }

            return _closed.Task;
        }

        public void Dispose()
        {
            if (_form != null && !_form.IsDisposed)
            {
                _form.Close();
                _form.Dispose();
            }

            _closed.TrySetResult(true);
            _cts.Dispose();
        }

        private Form CreateForm()
        {
            var form = new Form
            {
                Text = Caption ?? DialogUtils.DefaultCaption,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                ControlBox = false,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterParent,
                ClientSize = new Size(360, IsCancellable ? 110 : 80)
            };
            form.Controls.Add(new Label { Text = MarqueeText ?? Caption, Location = new Point(12, 12), Size = new Size(336, 20), AutoEllipsis = true });
            form.Controls.Add(new ProgressBar { Location = new Point(12, 40), Size = new Size(336, 20), Style = ProgressBarStyle.Marquee });
            if (IsCancellable)
            {
                var cancel = new Button { Text = "Cancel", Location = new Point(273, 72), Size = new Size(75, 26) };
                cancel.Click += (sender, e) =>
                {
                    cancel.Enabled = false;
                    _cts.Cancel();
                };
                form.Controls.Add(cancel);
            }

            return form;
        }
    }
}
