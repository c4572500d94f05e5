// Stand-in for DevExpress XtraEditors BaseStyleControl: a DX control with an appearance and border style.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl()
        {
            Appearance = CreateAppearance();
            Appearance.Changed += (s, e) => Invalidate();
        }

        public AppearanceObject Appearance { get; }

        public BorderStyles BorderStyle { get; set; }

        /// <summary>Creates the control's appearance; a derived control may return a richer appearance type.</summary>
        protected virtual AppearanceObject CreateAppearance() => new AppearanceObject();
    }
}
