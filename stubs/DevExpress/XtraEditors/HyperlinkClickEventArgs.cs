// Stand-in for DevExpress XtraEditors HyperlinkClickEventArgs: the link clicked in an HTML-formatted label.
using System;

namespace DevExpress.XtraEditors
{
    public class HyperlinkClickEventArgs : EventArgs
    {
        public HyperlinkClickEventArgs(string link)
        {
            Link = link;
        }

        public string Link { get; }

        public string Text { get; set; }
    }
}
