using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A button with a separate arrow button beside it: <see cref="Button"/> runs the default
    /// action, <see cref="DropDown"/> opens the other actions.
    /// </summary>
    public class CscDropDownButtonControl : CscXtraUserControl
    {
        public CscDropDownButtonControl()
        {
            DropDown = new CscSimpleButton { Name = "DropDown", Dock = DockStyle.Right, Width = 18, AutoSize = true, Text = "\u25BE" };
            Button = new CscSimpleButton { Name = "Button", Dock = DockStyle.Fill };
            Controls.Add(Button);
            Controls.Add(DropDown);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscSimpleButton Button { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscSimpleButton DropDown { get; }
    }
}
