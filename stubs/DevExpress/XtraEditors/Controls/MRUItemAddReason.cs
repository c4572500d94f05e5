// Stand-in for DevExpress XtraEditors.Controls MRUItemAddReason: why an item is being added to a most-recently-used list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum MRUItemAddReason
    {
        AddNew,
        Internal
    }
}
