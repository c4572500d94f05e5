using System.ComponentModel;
using DevExpress.XtraNavBar;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// Navigation bar of the console's multi-page screens (filled by a <see cref="CscNavBarManager"/>);
    /// the link of the page shown is selected.
    /// </summary>
    public class CscNavBarControl : NavBarControl, ICscControl
    {
        public CscNavBarControl()
        {
            LinkSelectionMode = LinkSelectionModeType.OneInControl;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();
    }
}
