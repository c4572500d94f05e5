// Stand-in for DevExpress XtraEditors TokenEditTokenRemovingEventArgs: a token about to be removed; a handler may cancel.
using System.ComponentModel;

namespace DevExpress.XtraEditors
{
    public class TokenEditTokenRemovingEventArgs : CancelEventArgs
    {
        public TokenEditTokenRemovingEventArgs(TokenEditToken token)
        {
            Token = token;
        }

        public TokenEditToken Token { get; }

        public object Value => Token?.Value;

        public string Description => Token?.Description;
    }
}
