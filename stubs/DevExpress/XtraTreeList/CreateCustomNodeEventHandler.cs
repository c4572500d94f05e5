// Stand-in for DevExpress XtraTreeList CreateCustomNodeEventHandler: handler of CreateCustomNode.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public delegate void CreateCustomNodeEventHandler(object sender, CreateCustomNodeEventArgs e);
}
