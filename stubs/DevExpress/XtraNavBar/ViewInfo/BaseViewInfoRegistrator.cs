// Stand-in for DevExpress XtraNavBar.ViewInfo BaseViewInfoRegistrator: names the paint view of a nav bar; settings only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class BaseViewInfoRegistrator
    {
        public virtual string ViewName => "Default";
    }
}
