// Stand-in for DevExpress XtraEditors TokenEdit: edits a list of tokens as separated text; EditValue is the token values joined by EditValueSeparatorChar; typed tokens not in Tokens go through ValidateToken.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TokenEdit : BaseEdit
    {
        private readonly TextBox _textBox;
        private bool _updating;

        public TokenEdit()
        {
            // This stub shows the tokens as plain separated text in a single text box and ignores
            // ShowDropDown and the popup modes. DevExpress's TokenEdit draws each token as its own
            // box and offers Tokens in a drop-down list.
            _textBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            _textBox.Validating += (s, e) => CommitText();
            _textBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    CommitText();
                }
            };
            ForwardEvents(_textBox);
            Controls.Add(_textBox);
            // The editor takes no focus itself, its text box does (as a text editor's).
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(100, _textBox.PreferredHeight);
        }

        public event TokenEditValidateTokenEventHandler ValidateToken
        {
            add => Properties.ValidateToken += value;
            remove => Properties.ValidateToken -= value;
        }

        public event TokenEditTokenRemovingEventHandler TokenRemoving
        {
            add => Properties.TokenRemoving += value;
            remove => Properties.TokenRemoving -= value;
        }

        /// <summary>
        /// In this stub the handlers only reach the repository item, and nothing here ever raises
        /// them because no tokens are drawn. DevExpress's TokenEdit raises this event while
        /// painting each token.
        /// </summary>
        public event TokenEditCustomDrawTokenTextEventHandler CustomDrawTokenText
        {
            add => Properties.CustomDrawTokenText += value;
            remove => Properties.CustomDrawTokenText -= value;
        }

        public new RepositoryItemTokenEdit Properties => (RepositoryItemTokenEdit)base.Properties;

        public override string EditorTypeName => "TokenEdit";

        /// <summary>Whether the editor's height follows its content (kept in the repository item).</summary>
        public bool AutoHeight
        {
            get => Properties.AutoHeight;
            set => Properties.AutoHeight = value;
        }

        /// <summary>The values of the tokens in the editor.</summary>
        public IList<object> SelectedItems => SplitValues(EditValue).Cast<object>().ToList();

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTokenEdit();

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _textBox.Focus();
        }

        protected override void UpdateDisplay()
        {
            var separator = Properties.Separators.FirstOrDefault() ?? ",";
            var descriptions = SplitValues(EditValue).Select(x => Properties.Tokens.FindByValue(x)?.Description ?? x);
            var text = string.Join(separator + " ", descriptions);
            if (_textBox.Text != text)
            {
                _updating = true;
                try
                {
                    _textBox.Text = text;
                }
                finally
                {
                    _updating = false;
                }
            }
            _textBox.ReadOnly = Properties.ReadOnly;
        }

        /// <summary>Turns the typed text into tokens: known tokens by description or value, others only if ValidateToken accepts them; removed tokens ask TokenRemoving.</summary>
        private void CommitText()
        {
            if (_updating || Properties.ReadOnly)
            {
                return;
            }
            var separators = Properties.Separators.Count > 0 ? Properties.Separators.ToArray() : new[] { "," };
            var values = new List<string>();
            foreach (var part in _textBox.Text.Split(separators, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).Where(x => x.Length > 0))
            {
                var token = Properties.Tokens.FindByDescription(part) ?? Properties.Tokens.FindByValue(part);
                if (token != null)
                {
                    values.Add(Convert.ToString(token.Value));
                }
                else if (Properties.EditMode != TokenEditMode.TokenList && Properties.RaiseValidateToken(this, part, out var value))
                {
                    values.Add(Convert.ToString(value ?? part));
                }
            }
            foreach (var removed in SplitValues(EditValue).Except(values))
            {
                var token = Properties.Tokens.FindByValue(removed) ?? new TokenEditToken(removed, removed);
                if (!Properties.RaiseTokenRemoving(this, token))
                {
                    values.Add(removed);
                }
            }
            var joined = string.Join(Properties.EditValueSeparatorChar.ToString(), values.Distinct());
            SetEditValue(joined.Length == 0 ? null : joined, true);
            UpdateDisplay();
        }

        private IEnumerable<string> SplitValues(object editValue)
        {
            if (editValue == null)
            {
                return new string[0];
            }
            if (editValue is IEnumerable enumerable && !(editValue is string))
            {
                return enumerable.Cast<object>().Select(Convert.ToString).ToList();
            }
            return Convert.ToString(editValue).Split(new[] { Properties.EditValueSeparatorChar }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
        }
    }
}
