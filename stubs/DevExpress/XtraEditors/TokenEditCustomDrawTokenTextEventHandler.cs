// Stand-in for DevExpress XtraEditors TokenEditCustomDrawTokenTextEventHandler: handler of CustomDrawTokenText.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public delegate void TokenEditCustomDrawTokenTextEventHandler(object sender, TokenEditCustomDrawTokenTextEventArgs e);
}
