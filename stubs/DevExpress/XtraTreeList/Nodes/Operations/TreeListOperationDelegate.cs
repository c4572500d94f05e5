// Stand-in for DevExpress XtraTreeList.Nodes.Operations TreeListOperationDelegate: an action run on each node by the nodes iterator.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public delegate void TreeListOperationDelegate(TreeListNode node);
}
