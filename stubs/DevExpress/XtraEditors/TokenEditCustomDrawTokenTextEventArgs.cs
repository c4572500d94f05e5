// Stand-in for DevExpress XtraEditors TokenEditCustomDrawTokenTextEventArgs: lets a handler paint a token's text.
using System;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors
{
    public class TokenEditCustomDrawTokenTextEventArgs : EventArgs
    {
        public TokenEditCustomDrawTokenTextEventArgs(GraphicsCache cache, TokenEditTokenInfo info)
        {
            Cache = cache;
            Info = info;
        }

        public GraphicsCache Cache { get; }

        public TokenEditTokenInfo Info { get; }

        public string Description => Info.Token?.Description;

        public object Value => Info.Token?.Value;

        public bool Handled { get; set; }
    }
}
