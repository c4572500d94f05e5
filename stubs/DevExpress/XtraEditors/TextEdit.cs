// Stand-in for DevExpress XtraEditors TextEdit: a one-line text editor over a WinForms TextBox; typing changes EditValue.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        private bool _updating;
        private bool _textDirty;

        public TextEdit()
        {
            MaskBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            MaskBox.TextChanged += OnMaskBoxTextChanged;
            MaskBox.KeyDown += OnMaskBoxKeyDown;
            MaskBox.Validating += (s, e) => e.Cancel = !CheckMask();
            MaskBox.Leave += (s, e) =>
            {
                if (_textDirty)
                {
                    CommitText();
                }
            };
            ForwardEvents(MaskBox);
            Controls.Add(MaskBox);
            // The editor takes no focus itself, its text box does: Shift+Tab from the box would land on the editor, which gives it back to the box.
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(100, MaskBox.PreferredHeight);
            ApplyTextBoxSettings();
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public override string EditorTypeName => "TextEdit";

        public TextBox MaskBox { get; }

        public override string Text
        {
            get => MaskBox.Text;
            set => SetEditValue(value, false);
        }

        public int SelectionStart
        {
            get => MaskBox.SelectionStart;
            set => MaskBox.SelectionStart = value;
        }

        public int SelectionLength
        {
            get => MaskBox.SelectionLength;
            set => MaskBox.SelectionLength = value;
        }

        public string SelectedText
        {
            get => MaskBox.SelectedText;
            set => MaskBox.SelectedText = value;
        }

        public override void SelectAll() => MaskBox.SelectAll();

        public void Select(int start, int length) => MaskBox.Select(start, length);

        public void DeselectAll() => MaskBox.DeselectAll();

        public void ScrollToCaret() => MaskBox.ScrollToCaret();

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        /// <summary>
        /// An editor of one line (AutoHeight) is as high as its text box, however high a layout made it, and one of a set
        /// height no lower than its box (Mono's one-line box takes the height its font needs); a memo keeps its height.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (this is MemoEdit)
            {
                return base.GetPreferredSize(proposedSize);
            }
            var size = Properties.AutoHeight ? new Size(Width, 0) : base.GetPreferredSize(proposedSize);
            return new Size(size.Width, Math.Max(size.Height, MaskBox.PreferredHeight));
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            MaskBox.Focus();
        }

        protected override void UpdateDisplay()
        {
            if (_updating)
            {
                return;
            }
            var value = EditValue;
            var text = ContainsFocus && value != null && !(value is string) ? Properties.EditFormat.GetDisplayText(value) : GetDisplayText(value);
            if ((value == null || value is DBNull) && !MaskBox.ReadOnly)
            {
                text = string.Empty;
            }
            if (MaskBox.Text != text)
            {
                _updating = true;
                try
                {
                    MaskBox.Text = text;
                }
                finally
                {
                    _updating = false;
                }
            }
        }

        protected override void OnPropertiesChanged()
        {
            ApplyTextBoxSettings();
            base.OnPropertiesChanged();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            MaskBox.Enabled = Enabled;
        }

        /// <summary>An editor out of the tab order, or one that takes no focus (AllowFocused), keeps its text box out of it too.</summary>
        protected override void OnTabStopChanged(EventArgs e)
        {
            base.OnTabStopChanged(e);
            MaskBox.TabStop = TabStop && Properties.AllowFocused;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            MaskBox.Font = Font;
            if (Properties.AutoHeight && !(this is MemoEdit))
            {
                Height = MaskBox.PreferredHeight;
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (Properties.Appearance.Options.UseBackColor)
            {
                MaskBox.BackColor = BackColor;
            }
            else
            {
                MaskBox.ResetBackColor();
            }
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            MaskBox.ForeColor = ForeColor;
        }

        /// <summary>Turns typed text into the edit value; editors of other value types parse it.</summary>
        protected virtual object ParseText(string text) => text;

        /// <summary>True when each keystroke changes the value; editors that parse their text take it when the text is left or Enter is pressed.</summary>
        protected virtual bool ParseOnTyping => true;

        /// <summary>False when the text breaks the editor's mask; the text box then keeps focus.</summary>
        protected virtual bool CheckMask() => Properties.Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.None || Properties.Mask.IsMatch(MaskBox.Text);

        protected virtual void ApplyTextBoxSettings()
        {
            var properties = Properties;
            MaskBox.ReadOnly = !properties.Editable || properties.TextEditStyle != TextEditStyles.Standard;
            MaskBox.Visible = properties.TextEditStyle != TextEditStyles.HideTextEditor;
            MaskBox.MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            MaskBox.UseSystemPasswordChar = properties.UseSystemPasswordChar;
            MaskBox.PasswordChar = properties.PasswordChar;
            MaskBox.CharacterCasing = properties.CharacterCasing;
            MaskBox.TabStop = TabStop && properties.AllowFocused;
            MaskBox.BorderStyle = properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            if (properties.Appearance.Options.UseTextOptions)
            {
                var alignment = properties.Appearance.TextOptions.HAlignment;
                MaskBox.TextAlign = alignment == HorzAlignment.Center ? HorizontalAlignment.Center : alignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }

        private void OnMaskBoxTextChanged(object sender, EventArgs e)
        {
            if (_updating)
            {
                return;
            }
            if (ParseOnTyping)
            {
                CommitText();
            }
            else
            {
                _textDirty = true;
            }
        }

        /// <summary>Turns the text box's text into the edit value; the text is shown again when the change is refused or reformatted.</summary>
        protected void CommitText()
        {
            _textDirty = false;
            var text = MaskBox.Text;
            var value = text.Length == 0 && Properties.AllowNullInput == DefaultBoolean.True ? null : ParseText(text);
            bool accepted;
            _updating = true;
            try
            {
                accepted = SetEditValue(value, true);
            }
            finally
            {
                _updating = false;
            }
            if (!accepted || !ParseOnTyping)
            {
                UpdateDisplay();
            }
        }

        private void OnMaskBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (_textDirty)
                {
                    CommitText();
                }
                if (Properties.ValidateOnEnterKey)
                {
                    DoValidate();
                }
            }
        }
    }
}
