using System.Windows.Forms;

namespace Garvanex.Controls.Controlling
{
    /// <summary>
    /// A panel laid over a view while it is busy: it takes the clicks meant for the controls below
    /// and may have a transparent back colour.
    /// </summary>
    public class OpaquePanel : Panel
    {
        public OpaquePanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
