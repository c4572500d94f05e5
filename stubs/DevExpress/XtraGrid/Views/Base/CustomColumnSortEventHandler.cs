// Stand-in for DevExpress XtraGrid.Views.Base CustomColumnSortEventHandler: handler of CustomColumnSort and CustomColumnGroup.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);
}
