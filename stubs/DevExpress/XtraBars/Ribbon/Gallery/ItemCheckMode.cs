// Stand-in for DevExpress XtraBars.Ribbon.Gallery ItemCheckMode: how clicking gallery items checks them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum ItemCheckMode
    {
        None,
        SingleCheck,
        SingleRadio,
        Multiple,
        SingleRadioInGroup,
        SingleCheckInGroup
    }
}
