// Stand-in for DevExpress XtraEditors ShowDropDownControlEventArgs: the drop-down a drop-down button is about to show; a handler may replace it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraEditors
{
    public class ShowDropDownControlEventArgs : EventArgs
    {
        public ShowDropDownControlEventArgs(IDXDropDownControl dropDownControl)
        {
            DropDownControl = dropDownControl;
        }

        public IDXDropDownControl DropDownControl { get; set; }
    }
}
