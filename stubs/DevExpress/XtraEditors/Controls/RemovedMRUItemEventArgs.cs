// Stand-in for DevExpress XtraEditors.Controls RemovedMRUItemEventArgs: an item removed from a most-recently-used list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public class RemovedMRUItemEventArgs : EventArgs
    {
        public RemovedMRUItemEventArgs(object item)
        {
            Item = item;
        }

        public object Item { get; }
    }
}
