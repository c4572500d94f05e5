/*
 * Builds message dialogs in code rather than using the system message box. FillMessageForm lays
 * out the icon, header, message, an optional extra control and the buttons in a top-down
 * FlowLayoutPanel, and sets the accept and cancel buttons. CreateMessageForm and ShowMessageBox3
 * use it for a plain form holding a caller's details control; ShowMessageBox uses it for a
 * MessageBoxForm whose extra control is its Remember check box. GetDefaultButton then finds the
 * requested default button by walking the form's controls, so it depends on the order in which
 * FillMessageForm adds the buttons.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    public static partial class DialogUtils
    {
        /// <summary>
        /// A message box that shows <paramref name="details"/> (for instance a tree of the objects a
        /// deletion touches) under the message.
        /// </summary>
        public static DialogResult ShowMessageBox3(string caption, string header, string message, Control details,
            MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var form = CreateMessageForm(caption, header, message, details, buttons, icon))
            {
                // The finally runs before the using disposes the form. Taking the details control
                // out of its parent first keeps the form's disposal, which disposes child
                // controls, from disposing it as well.
                try
                {
                    return ShowDialog(form);
                }
                finally
                {
                    // The details control stays the caller's.
                    details?.Parent?.Controls.Remove(details);
                }
            }
        }

        /// <summary>
        /// A message box shown as <paramref name="mode"/> says, whose buttons may be renamed
        /// (<paramref name="customDialogResults"/>); without <paramref name="showMessage"/> only the
        /// header shows. A Snoozable box with an <paramref name="id"/> offers to remember the answer
        /// (see DialogShowing/DialogProcessed), and then IsRemembered tells when it was used.
        /// </summary>
        public static DialogResultEx ShowMessageBox(string caption, string header, string message, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, string id, Csc.Views.CscMessageBoxViewModel.MessageBoxMode mode,
            IDictionary<DialogResult, string> customDialogResults = null, bool showMessage = true)
        {
            // Remembering needs both Snoozable mode and an id. Otherwise the form gets a null id
            // and no Remember check box, and FillMessageForm receives a null details control.
            var snoozable = mode == Csc.Views.CscMessageBoxViewModel.MessageBoxMode.Snoozable && id != null;
            var textAlign = mode == Csc.Views.CscMessageBoxViewModel.MessageBoxMode.RightTextAlignment
                ? ContentAlignment.TopRight
                : ContentAlignment.TopLeft;
            using (var form = new MessageBoxForm(snoozable ? id : null))
            {
                form.Text = caption ?? DefaultCaption;
                // form.Remember is passed as the details control, so the check box sits under the
                // message and above the buttons. The custom button texts and the text alignment go
                // on to the buttons and the message label.
                FillMessageForm(form, header, showMessage ? message : null, form.Remember, buttons, icon, customDialogResults, textAlign);
                // FillMessageForm has already made the first button the accept button. It is
                // replaced only when a button exists at the requested index; for example, Button3
                // with YesNo finds none, and the first button stays.
                var accept = form.AcceptButton as Button;
                var chosen = GetDefaultButton(form, defaultButton);
                if (chosen != null && accept != null)
                {
                    form.AcceptButton = chosen;
                }

                var result = ShowDialog(form);
                // IsBypassed turns true only through Apply, so the returned value tells whether
                // the result came from Apply rather than from the user closing the dialog.
                return new DialogResultEx(result, form.IsBypassed);
            }
        }

        private static Button GetDefaultButton(Form form, MessageBoxDefaultButton defaultButton)
        {
            // Button1, and any other value, maps to index 0.
            var index = defaultButton == MessageBoxDefaultButton.Button2 ? 1 : defaultButton == MessageBoxDefaultButton.Button3 ? 2 : 0;
            var buttons = new List<Button>();
            foreach (Control control in form.Controls)
            {
                CollectButtons(control, buttons);
            }

            // FillMessageForm adds the buttons last result first, so the walk meets them in
            // reverse, and reversing restores the order of GetButtonResults. Example: YesNoCancel
            // is met as Cancel, No, Yes and reversed to Yes, No, Cancel, so Button2 picks No. The
            // Remember check box is not a Button and is never collected.
            buttons.Reverse();
            return index < buttons.Count ? buttons[index] : null;
        }

        private static void CollectButtons(Control control, List<Button> buttons)
        {
            if (control is Button button)
            {
                buttons.Add(button);
            }

            foreach (Control child in control.Controls)
            {
                CollectButtons(child, buttons);
            }
        }

        /// <summary>
        /// A message box that may remember its answer under an id.
        /// </summary>
        private sealed class MessageBoxForm : Form, IDefaultDialogResultProvider
        {
            /// <summary>
            /// With a null id no check box is made, so Remember stays null and IsBypass is false.
            /// </summary>
            public MessageBoxForm(string id)
            {
                Id = id;
                if (id != null)
                {
                    Remember = new CheckBox { Text = Csc.Properties.Resources.DialogUtils_DoNotShowAgain, AutoSize = true };
                }
            }

            public CheckBox Remember { get; }

            public string Id { get; }

            public bool IsBypass => Remember?.Checked == true;

            public bool IsBypassed { get; private set; }

            /// <summary>
            /// Always null: this form offers only the single remember check box, with no intervals.
            /// </summary>
            public SnoozeInterval SnoozeInterval => null;

            /// <summary>
            /// Sets the result without the user answering and marks the form as bypassed. It always
            /// returns true.
            /// </summary>
            public bool Apply(DialogResult dialogResult)
            {
                DialogResult = dialogResult;
                IsBypassed = true;
                return true;
            }
        }

        /// <summary>
        /// A dialog form with the header, the message, the details control and the buttons; the
        /// buttons close it with their results.
        /// </summary>
        internal static Form CreateMessageForm(string caption, string header, string message, Control details, MessageBoxButtons buttons,
            MessageBoxIcon icon)
        {
            var form = new Form { Text = caption ?? DefaultCaption };
            FillMessageForm(form, header, message, details, buttons, icon);
            return form;
        }

        /// <summary>
        /// Makes <paramref name="form"/> a message dialog: the icon, the header, the message, the
        /// details control under them and the buttons (the first accepts, No or Cancel cancels).
        /// </summary>
        internal static void FillMessageForm(Form form, string header, string message, Control details, MessageBoxButtons buttons,
            MessageBoxIcon icon, IDictionary<DialogResult, string> buttonTexts = null, ContentAlignment textAlign = ContentAlignment.TopLeft)
        {
            // The form sizes itself to the layout panel through GrowAndShrink, so no explicit size
            // is set. Labels wrap at 520 pixels because MaximumSize has a height of 0, which
            // leaves their height unbounded.
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.AutoSize = true;
            form.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var layout = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Padding = new Padding(12),
                WrapContents = false
            };
            // MessageBoxIcon.None, like any other value not listed, gets no picture, so no
            // PictureBox is added.
            var image = icon == MessageBoxIcon.Error ? SystemIcons.Error
                : icon == MessageBoxIcon.Warning ? SystemIcons.Warning
                : icon == MessageBoxIcon.Question ? SystemIcons.Question
                : icon == MessageBoxIcon.Information ? SystemIcons.Information
                : null;
            if (image != null)
            {
                layout.Controls.Add(new PictureBox { Image = image.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize });
            }

            if (!string.IsNullOrEmpty(header))
            {
                layout.Controls.Add(new Label { Text = header, AutoSize = true, MaximumSize = new Size(520, 0), Font = new Font(form.Font, FontStyle.Bold) });
            }

            if (!string.IsNullOrEmpty(message))
            {
                layout.Controls.Add(new Label { Text = message, AutoSize = true, MaximumSize = new Size(520, 0), TextAlign = textAlign });
            }

            if (details != null)
            {
                // Docking is cleared so the control takes its own size within the flow. The
                // caller's control keeps Dock set to None afterwards.
                details.Dock = DockStyle.None;
                layout.Controls.Add(details);
            }

            // A RightToLeft flow, with the results added in reverse, places the buttons left to
            // right in the order GetButtonResults gives, for example Yes, No, Cancel.
            var buttonPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Anchor = AnchorStyles.Right, WrapContents = false };
            var results = GetButtonResults(buttons);
            for (int i = results.Count - 1; i >= 0; i--)
            {
                // A custom text replaces the default only when one is present for that result and
                // is not null. The button's DialogResult never changes.
                var text = buttonTexts != null && buttonTexts.TryGetValue(results[i].Key, out var custom) && custom != null ? custom : results[i].Value;
                var button = new Button { Text = text, DialogResult = results[i].Key, AutoSize = true };
                buttonPanel.Controls.Add(button);
                // The loop counts down, so i reaches 0 last, and the first result becomes the
                // accept button (Enter).
                if (i == 0)
                {
                    form.AcceptButton = button;
                }

                // Later assignments win as the loop counts down. With YesNoCancel, Cancel is set
                // first and then No, so No ends up as the cancel button. A lone OK button is both
                // the accept and the cancel button.
                if (results[i].Key == DialogResult.Cancel || results[i].Key == DialogResult.No || results.Count == 1)
                {
                    form.CancelButton = button;
                }
            }

            layout.Controls.Add(buttonPanel);
            form.Controls.Add(layout);
        }

        private static List<KeyValuePair<DialogResult, string>> GetButtonResults(MessageBoxButtons buttons)
        {
            var list = new List<KeyValuePair<DialogResult, string>>();
            void Add(DialogResult result, string text) => list.Add(new KeyValuePair<DialogResult, string>(result, text));
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    Add(DialogResult.OK, "OK");
                    Add(DialogResult.Cancel, "Cancel");
                    break;
                case MessageBoxButtons.YesNo:
                    Add(DialogResult.Yes, "Yes");
                    Add(DialogResult.No, "No");
                    break;
                case MessageBoxButtons.YesNoCancel:
                    Add(DialogResult.Yes, "Yes");
                    Add(DialogResult.No, "No");
                    Add(DialogResult.Cancel, "Cancel");
                    break;
                case MessageBoxButtons.RetryCancel:
                    Add(DialogResult.Retry, "Retry");
                    Add(DialogResult.Cancel, "Cancel");
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    Add(DialogResult.Abort, "Abort");
                    Add(DialogResult.Retry, "Retry");
                    Add(DialogResult.Ignore, "Ignore");
                    break;
                // MessageBoxButtons.OK, and any value not listed above, gets a single OK button.
                default:
                    Add(DialogResult.OK, "OK");
                    break;
            }

            return list;
        }
    }
}
