using System.ComponentModel;
using DevExpress.XtraNavBar;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// Navigation bar of the console's multi-page screens (filled by a <see cref="CscNavBarManager"/>).
    /// </summary>
    public class CscNavBarControl : NavBarControl, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();
    }
}
