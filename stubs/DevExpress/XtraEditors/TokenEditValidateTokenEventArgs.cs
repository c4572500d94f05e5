// Stand-in for DevExpress XtraEditors TokenEditValidateTokenEventArgs: a typed token to accept (IsValid) or refuse.
using System;

namespace DevExpress.XtraEditors
{
    public class TokenEditValidateTokenEventArgs : EventArgs
    {
        public TokenEditValidateTokenEventArgs(string description, object value)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; }

        public object Value { get; set; }

        public bool IsValid { get; set; }
    }
}
