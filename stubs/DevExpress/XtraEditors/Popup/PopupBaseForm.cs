// Stand-in for DevExpress XtraEditors.Popup PopupBaseForm: the control a popup editor shows in its drop-down.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Popup
{
    public class PopupBaseForm : Panel
    {
        public PopupBaseForm(PopupBaseEdit ownerEdit)
        {
            OwnerEdit = ownerEdit;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public PopupBaseEdit OwnerEdit { get; }
    }
}
