// Stand-in for DevExpress XtraEditors TokenEditTokenRemovingEventHandler: handler of TokenRemoving.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public delegate void TokenEditTokenRemovingEventHandler(object sender, TokenEditTokenRemovingEventArgs e);
}
