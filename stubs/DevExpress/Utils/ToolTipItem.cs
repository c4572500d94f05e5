// Stand-in for DevExpress Utils ToolTipItem: one text line of a SuperToolTip.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipItem
    {
        public string Text { get; set; }

        public Image Image { get; set; }
    }
}
