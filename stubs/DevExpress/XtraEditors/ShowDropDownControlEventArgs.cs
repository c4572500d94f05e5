// Stand-in for DevExpress XtraEditors ShowDropDownControlEventArgs: the drop-down a drop-down button is about to show; a handler may replace it.
using System;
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
