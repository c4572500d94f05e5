// Stand-in for DevExpress XtraEditors HyperlinkClickEventArgs: the link clicked in an HTML-formatted label.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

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
