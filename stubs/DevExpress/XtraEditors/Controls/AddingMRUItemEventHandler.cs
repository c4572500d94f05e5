// Stand-in for DevExpress XtraEditors.Controls AddingMRUItemEventHandler: handler of AddingMRUItem.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void AddingMRUItemEventHandler(object sender, AddingMRUItemEventArgs e);
}
