using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// The Yes/No question asked before a change is written to several objects: the label, the
    /// fields that change, and a check box that remembers the answer under the dialog's id.
    /// </summary>
    public static class MultipleEditConfirmationDialog
    {
        public static Form CreateForm(string label, IEnumerable<string> fields, string id)
        {
            var list = string.Join("\r\n", (fields ?? Enumerable.Empty<string>()).Select(x => "  " + x));
            return new ConfirmationForm(id, label, list);
        }

        private sealed class ConfirmationForm : Form, IDefaultDialogResultProvider
        {
            private readonly CheckBox _remember;

            public ConfirmationForm(string id, string label, string fields)
            {
                Id = id;
                Text = DialogUtils.DefaultCaption;
                _remember = new CheckBox { Text = Csc.Properties.Resources.DialogUtils_DoNotAskAgain, AutoSize = true };
                DialogUtils.FillMessageForm(this, label, fields, _remember, MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                    new Dictionary<DialogResult, string> { { DialogResult.OK, "Yes" }, { DialogResult.Cancel, "No" } });
            }

            public string Id { get; }

            public bool IsBypass => _remember.Checked;

            public bool IsBypassed { get; private set; }

            /// <summary>
            /// A remembered answer holds for good.
            /// </summary>
            public SnoozeInterval SnoozeInterval => null;

            public bool Apply(DialogResult dialogResult)
            {
                DialogResult = dialogResult;
                IsBypassed = true;
                return true;
            }
        }
    }
}
