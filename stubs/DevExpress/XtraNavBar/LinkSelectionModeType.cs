// Stand-in for DevExpress XtraNavBar LinkSelectionModeType: how many links of a nav bar can be selected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    public enum LinkSelectionModeType
    {
        None,
        OneInGroup,
        OneInControl,
        OneInGroupAndAllowAutoSelect
    }
}
