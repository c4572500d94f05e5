// Stand-in for DevExpress XtraEditors.Controls RemovedMRUItemEventHandler: handler of RemovedMRUItem.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void RemovedMRUItemEventHandler(object sender, RemovedMRUItemEventArgs e);
}
