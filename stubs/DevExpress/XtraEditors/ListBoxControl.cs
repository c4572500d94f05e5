// Stand-in for DevExpress XtraEditors ListBoxControl: a WinForms ListBox with DX settings (HTML drawing, focus rectangle, HTML images).
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox, ISupportInitialize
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

        public object HtmlImages { get; set; }

        public bool HotTrackItems { get; set; }

        public void BeginInit() => BeginUpdate();

        public void EndInit() => EndUpdate();

        public DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo GetViewInfo() => new DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo(this);
    }
}
