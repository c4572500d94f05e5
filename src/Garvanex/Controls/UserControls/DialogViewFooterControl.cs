using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// The footer of a dialog view, in the footer colour, with its OK and Cancel buttons (which
    /// give the form the OK and Cancel results).
    /// </summary>
    public class DialogViewFooterControl : CscViewFooterControl
    {
        public DialogViewFooterControl()
        {
            BackColor = UiGlobals.FooterBackColor;
            CancelButton = new CscSimpleButton { Name = "CancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
            CancelButton.CscControlProperties.ControlStyle = ControlStyleKind.DialogButton;
            OkButton = new CscSimpleButton { Name = "OkButton", Text = "OK", DialogResult = DialogResult.OK };
            OkButton.CscControlProperties.ControlStyle = ControlStyleKind.DialogButton;
            Panel.Controls.Add(CancelButton);
            Panel.Controls.Add(OkButton);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscSimpleButton OkButton { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscSimpleButton CancelButton { get; }
    }
}
