// Stand-in for DevExpress XtraEditors ShowDropDownControlEventHandler: handler of ShowDropDownControl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public delegate void ShowDropDownControlEventHandler(object sender, ShowDropDownControlEventArgs e);
}
