/*
 * Builds a dialog with an icon, header and message, one check box per snooze interval, and a
 * single OK button. Through IDefaultDialogResultProvider, a ticked check box can tell a caller to
 * skip the message next time. CheckBox_CheckedChanged makes the check boxes act like radio
 * buttons, so at most one is ticked, and IsBypass and SnoozeInterval read that one. Apply sets the
 * answer without the user and marks the form as bypassed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A message with an OK button and check boxes that hide it for a while (one per snooze
    /// interval, or one that hides it for good): the answer is remembered under
    /// <see cref="Id"/> when one is ticked.
    /// </summary>
    public class SnoozeMessageForm : Form, IDefaultDialogResultProvider
    {
        /// <summary>
        /// Keeps each check box with its interval, in creation order. A null interval is the box
        /// that hides the message for good.
        /// </summary>
        private readonly List<KeyValuePair<CheckBox, SnoozeInterval>> _choices = new List<KeyValuePair<CheckBox, SnoozeInterval>>();

        public SnoozeMessageForm(string id, string caption, string header, string message, MessageBoxIcon icon,
            IEnumerable<SnoozeInterval> snoozeIntervals)
        {
            Id = id;
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var layout = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Padding = new Padding(12),
                WrapContents = false
            };

            var iconImage = GetIcon(icon);
            if (iconImage != null)
            {
                layout.Controls.Add(new PictureBox { Image = iconImage.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize });
            }

            if (!string.IsNullOrEmpty(header))
            {
                // Header and message wrap at 480 pixels. A null or empty header or message adds no
                // label.
                layout.Controls.Add(new Label { Text = header, AutoSize = true, MaximumSize = new Size(480, 0), Font = new Font(Font, FontStyle.Bold) });
            }

            if (!string.IsNullOrEmpty(message))
            {
                layout.Controls.Add(new Label { Text = message, AutoSize = true, MaximumSize = new Size(480, 0) });
            }

            var intervals = snoozeIntervals?.ToList();
            // When the intervals are null or empty, a single null interval is used, which gives
            // one check box with the do-not-show-again text.
            if (intervals == null || intervals.Count == 0)
            {
                intervals = new List<SnoozeInterval> { null };
            }

            foreach (var interval in intervals)
            {
                // An interval whose Message is null also falls back to the do-not-show-again text.
                var checkBox = new CheckBox { Text = interval?.Message ?? Csc.Properties.Resources.DialogUtils_DoNotShowAgain, AutoSize = true };
                checkBox.CheckedChanged += CheckBox_CheckedChanged;
                _choices.Add(new KeyValuePair<CheckBox, SnoozeInterval>(checkBox, interval));
                layout.Controls.Add(checkBox);
            }

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
            layout.Controls.Add(ok);
            AcceptButton = ok;
            // OK is also the cancel button, so Escape ends the dialog with DialogResult.OK as
            // well.
            CancelButton = ok;
            Controls.Add(layout);
        }

        public string Id { get; }

        /// <summary>
        /// True when any box is ticked, including the do-not-show-again box whose interval is null.
        /// </summary>
        public bool IsBypass => _choices.Any(x => x.Key.Checked);

        public bool IsBypassed { get; private set; }

        /// <summary>
        /// The interval of the ticked check box (null when none is ticked, or the one that hides the
        /// message for good is).
        /// </summary>
        public SnoozeInterval SnoozeInterval => _choices.FirstOrDefault(x => x.Key.Checked).Value;

        /// <summary>
        /// The message is hidden: the remembered answer stands for it.
        /// </summary>
        public bool Apply(DialogResult dialogResult)
        {
            DialogResult = dialogResult;
            IsBypassed = true;
            return true;
        }

        private void CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            var checkBox = (CheckBox)sender;
            // Unticking another box in the loop below re-enters this handler with that box
            // unchecked, and it returns here, so the handler never recurses further.
            if (!checkBox.Checked)
            {
                return;
            }

            // Ticking one box clears the others, keeping at most one ticked; SnoozeInterval relies
            // on this by taking the first ticked box. When no box is ticked, FirstOrDefault yields
            // a default pair whose Value is null.
            foreach (var other in _choices.Select(x => x.Key).Where(x => x != checkBox))
            {
                other.Checked = false;
            }
        }

        private static Icon GetIcon(MessageBoxIcon icon)
        {
            // The same mapping as FillMessageForm in DialogUtils: any other icon gets no picture.
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }
    }
}
