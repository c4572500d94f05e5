// Stand-in for DevExpress XtraEditors.Repository RepositoryItemTokenEdit: settings of a token editor (offered tokens, separators, modes); raises ValidateToken and TokenRemoving.
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTokenEdit : RepositoryItem
    {
        public RepositoryItemTokenEdit()
        {
            Tokens.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public event TokenEditValidateTokenEventHandler ValidateToken;

        public event TokenEditTokenRemovingEventHandler TokenRemoving;

        public event TokenEditCustomDrawTokenTextEventHandler CustomDrawTokenText;

        public override string EditorTypeName => "TokenEdit";

        public TokenEditTokenCollection Tokens { get; } = new TokenEditTokenCollection();

        public List<string> Separators { get; } = new List<string> { "," };

        public char EditValueSeparatorChar { get; set; } = ',';

        /// <summary>The separators between typed tokens, as one array (the same list as <see cref="Separators"/>).</summary>
        public string[] SeparatorArray
        {
            get => Separators.ToArray();
            set
            {
                Separators.Clear();
                if (value != null)
                {
                    Separators.AddRange(value);
                }
            }
        }

        public TokenEditMode EditMode { get; set; }

        public TokenEditTokenPopupateMode TokenPopulateMode { get; set; }

        public TokenEditPopupFilterMode PopupFilterMode { get; set; }

        public TokenEditDropDownShowMode DropDownShowMode { get; set; }

        public TokenEditAutoHeightMode AutoHeightMode { get; set; }

        public bool ShowTokenGlyph { get; set; }

        public bool ShowDropDown { get; set; } = true;

        public int MaxExpandLines { get; set; }

        public int MaxTokenCount { get; set; }

        public string NullValuePrompt { get; set; }

        /// <summary>Asks the ValidateToken handlers whether a typed token is accepted.</summary>
        protected internal bool RaiseValidateToken(object sender, string description, out object value)
        {
            var e = new TokenEditValidateTokenEventArgs(description, description);
            ValidateToken?.Invoke(sender, e);
            value = e.Value;
            return e.IsValid;
        }

        protected internal bool RaiseTokenRemoving(object sender, TokenEditToken token)
        {
            var e = new TokenEditTokenRemovingEventArgs(token);
            TokenRemoving?.Invoke(sender, e);
            return !e.Cancel;
        }

        protected internal void RaiseCustomDrawTokenText(object sender, TokenEditCustomDrawTokenTextEventArgs e) => CustomDrawTokenText?.Invoke(sender, e);

        public override void Assign(RepositoryItem item)
        {
            // Assign copies only the tokens, separators, separator char, three modes and the
            // ValidateToken and TokenRemoving handlers in this stub. DevExpress's Assign copies
            // all of the item's settings. Here ShowTokenGlyph, ShowDropDown, MaxExpandLines,
            // MaxTokenCount, NullValuePrompt, DropDownShowMode, AutoHeightMode and
            // CustomDrawTokenText stay as they were.
            base.Assign(item);
            if (item is RepositoryItemTokenEdit source)
            {
                Tokens.Clear();
                Tokens.AddRange(source.Tokens);
                Separators.Clear();
                Separators.AddRange(source.Separators);
                EditValueSeparatorChar = source.EditValueSeparatorChar;
                EditMode = source.EditMode;
                TokenPopulateMode = source.TokenPopulateMode;
                PopupFilterMode = source.PopupFilterMode;
                ValidateToken = source.ValidateToken;
                TokenRemoving = source.TokenRemoving;
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new TokenEdit();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}
