using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A captioned area that holds any controls in <see cref="EditorWrapper.Panel"/>, docked in the
    /// wrapper by <see cref="PanelDockStyle"/>; null puts the panel under the caption, across the
    /// wrapper and down to its bottom (at least as high as the panel's content).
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
                Panel.AutoSize = value != null && value != DockStyle.Fill;
            }
        }
    }
}
