// Stand-in for DevExpress XtraEditors.Repository RepositoryItemTextEdit: settings of a text editor (mask, max length, prompt, password char, casing).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;
        private string _nullValuePrompt = string.Empty;
        private char _passwordChar;
        private bool _useSystemPasswordChar;
        private CharacterCasing _characterCasing;

        public override string EditorTypeName => "TextEdit";

        public MaskProperties Mask { get; } = new MaskProperties();

        public int MaxLength
        {
            get => _maxLength;
            set { _maxLength = value; OnPropertiesChanged(); }
        }

        public string NullValuePrompt
        {
            get => _nullValuePrompt;
            set { _nullValuePrompt = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public bool NullValuePromptShowForEmptyValue { get; set; }

        public bool ShowNullValuePromptWhenFocused { get; set; }

        public char PasswordChar
        {
            get => _passwordChar;
            set { _passwordChar = value; OnPropertiesChanged(); }
        }

        public bool UseSystemPasswordChar
        {
            get => _useSystemPasswordChar;
            set { _useSystemPasswordChar = value; OnPropertiesChanged(); }
        }

        public CharacterCasing CharacterCasing
        {
            get => _characterCasing;
            set { _characterCasing = value; OnPropertiesChanged(); }
        }

        public bool ValidateOnEnterKey { get; set; }

        public bool HideSelection { get; set; } = true;

        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;

        public TextEditStyles TextEditStyle { get; set; }

        public HorzAlignment ContextImageAlignment { get; set; }

        public Image ContextImage { get; set; }

        public bool AutoComplete { get; set; } = true;

        /// <summary>
        /// This stub's Assign skips HideSelection, AutoComplete, ContextImage and
        /// ContextImageAlignment, which the DevExpress Assign copies with the other settings.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit source)
            {
                Mask.Assign(source.Mask);
                _maxLength = source._maxLength;
                _nullValuePrompt = source._nullValuePrompt;
                NullValuePromptShowForEmptyValue = source.NullValuePromptShowForEmptyValue;
                ShowNullValuePromptWhenFocused = source.ShowNullValuePromptWhenFocused;
                _passwordChar = source._passwordChar;
                _useSystemPasswordChar = source._useSystemPasswordChar;
                _characterCasing = source._characterCasing;
                ValidateOnEnterKey = source.ValidateOnEnterKey;
                AllowNullInput = source.AllowNullInput;
                TextEditStyle = source.TextEditStyle;
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new TextEdit();
            edit.Properties.Assign(this);
            return edit;
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            if (Mask.UseMaskAsDisplayFormat && Mask.MaskType == MaskType.Numeric && editValue is IFormattable formattable && !string.IsNullOrEmpty(Mask.EditMask))
            {
                return RaiseCustomDisplayText(editValue, formattable.ToString(Mask.EditMask, null));
            }
            return base.GetDisplayText(format, editValue);
        }
    }
}
