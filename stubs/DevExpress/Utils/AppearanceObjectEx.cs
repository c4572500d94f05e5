// Stand-in for DevExpress Utils AppearanceObjectEx: an appearance with a priority flag for row and cell styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceObjectEx : AppearanceObject
    {
        public bool HighPriority { get; set; }
    }
}
