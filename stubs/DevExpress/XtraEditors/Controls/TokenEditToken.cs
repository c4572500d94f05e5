// Stand-in for DevExpress XtraEditors TokenEditToken: one token a token editor offers (value and description).
using System;

namespace DevExpress.XtraEditors
{
    public class TokenEditToken
    {
        public TokenEditToken()
        {
        }

        public TokenEditToken(object value) : this(Convert.ToString(value), value)
        {
        }

        public TokenEditToken(string description, object value)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; set; }

        public object Value { get; set; }

        public override string ToString() => Description;
    }
}
