// Stand-in for DevExpress XtraTreeList.Nodes.Operations TreeListOperation: an operation run on each node by the nodes iterator.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);

        public virtual bool NeedsVisitChildren(TreeListNode node) => true;

        public virtual bool CanContinueIteration(TreeListNode node) => true;
    }
}
