// Stand-in for DevExpress XtraEditors ListBoxControl: a WinForms ListBox with DX settings (HTML drawing, focus rectangle, HTML images).
using System;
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

        /// <summary>
        /// A list box without selection shows its data source too: the WinForms list box selects the source's current
        /// row when the source changes, which it refuses without selection, so the source is taken in with single
        /// selection and the selection mode is put back.
        /// </summary>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            if (SelectionMode != SelectionMode.None)
            {
                base.OnDataSourceChanged(e);
                return;
            }

            SelectionMode = SelectionMode.One;
            try
            {
                base.OnDataSourceChanged(e);
            }
            finally
            {
                SelectionMode = SelectionMode.None;
            }
        }

        public void BeginInit() => BeginUpdate();

        public void EndInit() => EndUpdate();

        public DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo GetViewInfo() => new DevExpress.XtraEditors.ViewInfo.BaseListBoxViewInfo(this);
    }
}
