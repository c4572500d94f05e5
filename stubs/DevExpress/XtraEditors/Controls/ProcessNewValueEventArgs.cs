// Stand-in for DevExpress XtraEditors.Controls ProcessNewValueEventArgs: a typed value not found in a lookup list; a handler may accept it.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue)
        {
            DisplayValue = displayValue;
        }

        public object DisplayValue { get; set; }

        public bool Handled { get; set; }
    }
}
