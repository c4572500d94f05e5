// Stand-in for DevExpress Utils HKeyPrefix: how an ampersand in text is shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HKeyPrefix
    {
        Default,
        None,
        Show,
        Hide
    }
}
