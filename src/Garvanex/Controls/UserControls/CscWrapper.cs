using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A captioned area that holds any controls in <see cref="EditorWrapper.Panel"/>, docked in the
    /// wrapper by <see cref="PanelDockStyle"/>; null leaves the panel undocked at its own size.
    /// </summary>
    public class CscWrapper : EditorWrapper
    {
        [DefaultValue(DockStyle.Top)]
        public DockStyle? PanelDockStyle
        {
            get { return Panel.Dock == DockStyle.None ? (DockStyle?)null : Panel.Dock; }
            set
            {
                Panel.Dock = value ?? DockStyle.None;
                Panel.AutoSize = value != DockStyle.Fill;
            }
        }
    }
}
