using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Shows the console's message boxes and dialogs. A message has a header (the main sentence),
    /// an optional message below it and a caption; the forms are owned by the active form.
    /// </summary>
    public static partial class DialogUtils
    {
        /// <summary>
        /// Raised before a dialog is shown, with its form.
        /// </summary>
        public static event EventHandler<DialogShowingEventArgs> DialogShowing;

        /// <summary>
        /// Raised after a dialog was closed, with its form.
        /// </summary>
        public static event EventHandler<DialogProcessedEventArgs> DialogProcessed;

        public static string DefaultCaption { get; set; } = "Garvanex Shell";

        /// <summary>
        /// When true, dialogs are placed on Screen instead of the active form's screen.
        /// </summary>
        public static bool KeepScreen { get; set; }

        public static Screen Screen { get; set; }

        public static DialogResult ShowError(string header, string message = null, string caption = null)
        {
            return ShowMessageBox(caption, header, message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowWarning(string header, string message = null, string caption = null)
        {
            return ShowMessageBox(caption, header, message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowInformation(string header, string message = null, string caption = null)
        {
            return ShowMessageBox(caption, header, message, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// An information (or warning) message that the user may hide: for good, or for one of
        /// <paramref name="snoozeIntervals"/> when given. The choice is remembered under
        /// <paramref name="snoozeGroupName"/> by the handlers of DialogShowing and DialogProcessed;
        /// Shown is false when it hid the message this time. Without a group name it is a plain
        /// message box.
        /// </summary>
        public static SnoozeDialogResult ShowInformation(string header, string message, string caption,
            MessageBoxIcon icon = MessageBoxIcon.Information, string snoozeGroupName = null,
            System.Collections.Generic.IEnumerable<SnoozeInterval> snoozeIntervals = null)
        {
            if (snoozeGroupName == null)
            {
                return new SnoozeDialogResult(true, ShowMessageBox(caption, header, message, MessageBoxButtons.OK, icon));
            }

            using (var form = new SnoozeMessageForm(snoozeGroupName, caption ?? DefaultCaption, header, message, icon, snoozeIntervals))
            {
                var result = ShowDialog(form);
                return new SnoozeDialogResult(!form.IsBypassed, result);
            }
        }

        /// <summary>
        /// A Yes/No question; Yes when the user agrees.
        /// </summary>
        public static DialogResult ShowConfirmation(string header, string message = null, string caption = null,
            MessageBoxIcon icon = MessageBoxIcon.Question, string id = null)
        {
            return ShowMessageBox(caption, header, message, MessageBoxButtons.YesNo, icon);
        }

        /// <summary>
        /// A Yes/No question (with Cancel as well when withCancel is true). details, when given, is
        /// shown under the question.
        /// </summary>
        public static DialogResult ShowQuestion(string question, bool withCancel = false, object details = null)
        {
            return ShowMessageBox(null, question, details?.ToString(), withCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
        }

        public static DialogResult ShowQuestion(string question, string message, string caption)
        {
            return ShowMessageBox(caption, question, message, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Asks whether the unsaved changes should be applied: Yes, No or Cancel.
        /// </summary>
        public static DialogResult ShowApplyChanges()
        {
            return ShowMessageBox(null, "Do you want to apply the changes?", null, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Shows the exception's message (and those of its inner exceptions).
        /// </summary>
        public static DialogResult ShowExceptionDialog(Exception exception, string header = null)
        {
            var messages = string.Join(Environment.NewLine, Flatten(exception).Select(x => x.Message).Distinct());
            return header == null ? ShowError(messages) : ShowError(header, messages);
        }

        /// <summary>
        /// The message box with header and message; customDialogResults (or buttonsText) rename
        /// buttons, which a plain message box cannot, so their texts are listed under the message.
        /// Without buttons it has OK alone.
        /// </summary>
        public static DialogResult ShowMessageBox(string caption, string header, string message,
            MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1,
            System.Collections.Generic.IDictionary<DialogResult, string> customDialogResults = null,
            System.Collections.Generic.IDictionary<DialogResult, string> buttonsText = null)
        {
            var names = customDialogResults ?? buttonsText;
            if (names != null && names.Count > 0)
            {
                var legend = string.Join(Environment.NewLine, names.Select(x => x.Key + ": " + x.Value));
                message = string.IsNullOrEmpty(message) ? legend : message + Environment.NewLine + Environment.NewLine + legend;
            }

            return ShowBox(caption, header, message, buttons, icon, defaultButton);
        }

        /// <summary>
        /// A message box whose message may be left out (showMessage false).
        /// </summary>
        public static DialogResult ShowMessageBox2(string caption, string header, string message, MessageBoxButtons buttons, MessageBoxIcon icon,
            object mode = null, object details = null, bool showMessage = true)
        {
            return ShowBox(caption, header, showMessage ? message : null, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// A message box followed by a list of items (for instance the objects a delete touches).
        /// </summary>
        public static DialogResult ShowMessageBox3(string caption, string header, string message, System.Collections.IEnumerable items,
            MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            var lines = items?.Cast<object>().Select(x => "  " + x).ToArray() ?? new string[0];
            if (lines.Length > 0)
            {
                message = (message ?? string.Empty) + Environment.NewLine + string.Join(Environment.NewLine, lines);
            }

            return ShowBox(caption, header, message, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        private static DialogResult ShowBox(string caption, string header, string message, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton)
        {
            var text = string.IsNullOrEmpty(message) ? header : string.IsNullOrEmpty(header) ? message : header + Environment.NewLine + Environment.NewLine + message;
            var owner = GetActiveForm();
            return owner != null
                ? MessageBox.Show(owner, text ?? string.Empty, caption ?? DefaultCaption, buttons, icon, defaultButton)
                : MessageBox.Show(text ?? string.Empty, caption ?? DefaultCaption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Puts the view on a new dialog form: the view model's caption and icon, its accept and
        /// cancel buttons, closed when the view model asks to close.
        /// </summary>
        public static ViewDialogForm CreateDialog(Control view, DialogOptions options = null)
        {
            if (view == null)
            {
                throw new ArgumentNullException(nameof(view));
            }

            options = options ?? new DialogOptions();
            var control = view;
            var designedSize = control.Size;
            var form = new ViewDialogForm
            {
                StartPosition = options.StartPosition,
                WindowState = options.WindowState,
                ShowInTaskbar = false,
                MinimizeBox = false,
                FormBorderStyle = FormBorderStyle.Sizable,
                KeyPreview = true
            };
            if (options.SnapToViewFormSize)
            {
                form.ClientSize = control.Size;
            }

            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            // A view binds its view model once it has its handle; it is made here so that what the
            // binding sets up (the dialog view model, accept and cancel buttons) is read below.
            if (!control.IsHandleCreated)
            {
                _ = control.Handle;
            }

            // A view that sizes itself does so once bound, from the size it was designed with, within the screen.
            if (view is IInitializeView initializeView)
            {
                initializeView.InitializeView(designedSize, GetActiveScreen().WorkingArea.Size);
                if (options.SnapToViewFormSize)
                {
                    form.ClientSize = initializeView.InitialSize;
                }
            }

            var dialogView = view as IDialogView;
            var viewModel = dialogView?.DialogViewModel ?? (view as IView)?.ViewModel as IDialogViewModel;
            if (dialogView != null)
            {
                form.AcceptButton = dialogView.AcceptButton;
                form.CancelButton = dialogView.CancelButton;
            }

            form.ViewModel = viewModel;
            if (viewModel != null)
            {
                form.Text = viewModel.Caption;
                // The caption follows the view model's (a detail view's tells whether it holds changes).
                var notifying = viewModel as System.ComponentModel.INotifyPropertyChanged;
                System.ComponentModel.PropertyChangedEventHandler captionChanged = (sender, e) => form.Text = viewModel.Caption;
                if (viewModel.IconBitmap != null)
                {
                    form.Icon = Icon.FromHandle(viewModel.IconBitmap.GetHicon());
                }
                else
                {
                    form.ShowIcon = false;
                }

                EventHandler<ClosingEventArgs> requestClose = (sender, e) =>
                {
                    form.DialogResult = e.IsAccepted ? DialogResult.OK : DialogResult.Cancel;
                    form.Close();
                };
                viewModel.RequestClose += requestClose;
                if (notifying != null) notifying.PropertyChanged += captionChanged;
                form.Shown += (sender, e) => (viewModel as DialogViewModel)?.OnShown();
                form.FormClosing += (sender, e) =>
                {
                    if (e.CloseReason == CloseReason.UserClosing && !viewModel.IsAccepted.HasValue)
                    {
                        e.Cancel = !viewModel.OnClosingByUser(false);
                    }
                };
                form.FormClosed += (sender, e) =>
                {
                    viewModel.RequestClose -= requestClose;
                    if (notifying != null) notifying.PropertyChanged -= captionChanged;
                    if (form.DialogResult == DialogResult.OK && viewModel.Result != null)
                    {
                        // Closed by a button of the form rather than by the view model.
                        viewModel.Result.IsAccepted = true;
                    }

                    (viewModel as DialogViewModel)?.OnClosed(form.DialogResult == DialogResult.OK);
                };
            }
            else
            {
                form.Text = control.Text;
            }

            if (KeepScreen && Screen != null && options.StartPosition != FormStartPosition.Manual)
            {
                form.StartPosition = FormStartPosition.Manual;
                var area = Screen.WorkingArea;
                form.Location = new Point(area.Left + Math.Max(0, (area.Width - form.Width) / 2), area.Top + Math.Max(0, (area.Height - form.Height) / 2));
            }

            options.FormBehavior?.Invoke(form);
            return form;
        }

        /// <summary>
        /// Shows the view as a modal dialog; the view model's result (or one made from the form's
        /// DialogResult) tells how it ended.
        /// </summary>
        public static ViewDialogResult ShowDialogView(Control view, DialogOptions options = null)
        {
            using (var form = CreateDialog(view, options))
            {
                var viewModel = (view as IDialogView)?.DialogViewModel ?? (view as IView)?.ViewModel as IDialogViewModel;
                viewModel?.Result?.Reset();
                options?.OnDialogShowing?.Invoke(new DialogShowingEventArgs(form));
                var result = ShowDialog(form);
                form.Controls.Remove(view);
                return viewModel?.Result ?? new ViewDialogResult(result == DialogResult.OK);
            }
        }

        /// <summary>
        /// Shows the form modally, owned by the active form.
        /// </summary>
        public static DialogResult ShowDialog(Form form)
        {
            var showing = new DialogShowingEventArgs(form);
            DialogShowing?.Invoke(null, showing);
            if (showing.Cancel)
            {
                return form.DialogResult;
            }

            var owner = GetActiveForm();
            var result = owner != null && owner != form ? form.ShowDialog(owner) : form.ShowDialog();
            DialogProcessed?.Invoke(null, new DialogProcessedEventArgs(form, result));
            return result;
        }

        public static DialogResult ShowDialog(Form form, FormWindowState windowState)
        {
            form.WindowState = windowState;
            return ShowDialog(form);
        }

        /// <summary>
        /// Shows the form without blocking, owned by the active form.
        /// </summary>
        public static void Show(Form form, FormWindowState windowState = FormWindowState.Normal)
        {
            form.WindowState = windowState;
            var owner = GetActiveForm();
            if (owner != null && owner != form)
            {
                form.Show(owner);
            }
            else
            {
                form.Show();
            }
        }

        /// <summary>
        /// The form that owns new dialogs: the active form, else the last open one.
        /// </summary>
        public static Form GetActiveForm()
        {
            return Form.ActiveForm ?? Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
        }

        public static IntPtr GetActiveFormHandle()
        {
            var form = GetActiveForm();
            return form != null && form.IsHandleCreated ? form.Handle : IntPtr.Zero;
        }

        /// <summary>
        /// The screen the active form is on (the primary one without a form).
        /// </summary>
        public static Screen GetActiveScreen()
        {
            var form = GetActiveForm();
            return form != null ? Screen.FromControl(form) : Screen.PrimaryScreen;
        }

        private static System.Collections.Generic.IEnumerable<Exception> Flatten(Exception exception)
        {
            for (var current = exception; current != null; current = current.InnerException)
            {
                if (current is AggregateException aggregate)
                {
                    foreach (var inner in aggregate.InnerExceptions.SelectMany(Flatten))
                    {
                        yield return inner;
                    }

                    yield break;
                }

                yield return current;
            }
        }

        /// <summary>
        /// A handler may answer the dialog itself: it sets the form's DialogResult and Cancel, and
        /// the form is not shown.
        /// </summary>
        public class DialogShowingEventArgs : System.ComponentModel.CancelEventArgs
        {
            public DialogShowingEventArgs(Form form)
            {
                Form = form;
            }

            public Form Form { get; }
        }

        public class DialogProcessedEventArgs : EventArgs
        {
            public DialogProcessedEventArgs(Form form, DialogResult result)
            {
                Form = form;
                Result = result;
            }

            public Form Form { get; }

            public DialogResult Result { get; }
        }
    }
}
