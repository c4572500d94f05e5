using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Completion popups of text editors: typing the trigger character in a registered editor
    /// opens a list of items at the caret; a chosen item is inserted in place of the trigger
    /// character, closing the list without a choice types the character itself. The popup lives
    /// as long as its owner control.
    /// </summary>
    public abstract class PopupManager
    {
        private readonly ContextMenuStrip _popup = new ContextMenuStrip();
        private TextEdit _target;

        protected PopupManager(Control owner, char trigger)
        {
            Trigger = trigger;
            _popup.Closed += OnPopupClosed;
            if (owner != null)
            {
                owner.Disposed += (s, e) => _popup.Dispose();
            }
        }

        public char Trigger { get; }

        /// <summary>
        /// Opens the popup when the trigger character is typed in the editor.
        /// </summary>
        public void Register(TextEdit edit)
        {
            edit.MaskBox.KeyPress += (s, e) =>
            {
                if (e.KeyChar != Trigger || !edit.Enabled || edit.Properties.ReadOnly)
                {
                    return;
                }

                e.Handled = true;
                Show(edit);
            };
        }

        /// <summary>
        /// The items offered: caption and the text inserted when chosen.
        /// </summary>
        protected abstract IEnumerable<KeyValuePair<string, string>> GetItems();

        private void Show(TextEdit edit)
        {
            _popup.Items.Clear();
            foreach (var pair in GetItems())
            {
                var text = pair.Value;
                var item = new ToolStripMenuItem(pair.Key) { ShortcutKeyDisplayString = text };
                item.Click += (s, e) => Insert(edit, text);
                _popup.Items.Add(item);
            }

            _target = edit;
            var box = edit.MaskBox;
            var position = box.GetPositionFromCharIndex(Math.Max(0, Math.Min(box.SelectionStart, box.TextLength - 1)));
            _popup.Show(box, new Point(Math.Max(0, position.X), position.Y + box.Font.Height));
        }

        private void OnPopupClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (e.CloseReason != ToolStripDropDownCloseReason.ItemClicked && _target != null)
            {
                Insert(_target, Trigger.ToString());
            }
        }

        private void Insert(TextEdit edit, string text)
        {
            _target = null;
            edit.SelectedText = text;
            edit.Focus();
        }
    }
}
