// Stand-in for DevExpress XtraGrid.Views.Base PrintInitializeEventHandler: handler of PrintInitialize.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void PrintInitializeEventHandler(object sender, PrintInitializeEventArgs e);
}
