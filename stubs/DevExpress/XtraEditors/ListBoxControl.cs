// Stand-in for DevExpress XtraEditors ListBoxControl: a WinForms ListBox with DX settings (HTML drawing, focus rectangle, HTML images).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox
    {
        public ListBoxControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            IntegralHeight = false;
        }

        public UserLookAndFeel LookAndFeel { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public DefaultBoolean AllowHtmlDraw { get; set; }

        public bool ShowFocusRect { get; set; } = true;

        public ImageCollection HtmlImages { get; set; }

        public bool HotTrackItems { get; set; }

        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyleEx { get; set; }
    }
}
