using System.ComponentModel;
using Garvanex.Controls.Grids.Helpers;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A table header that also carries the commands of its grid (<see cref="GridCommands"/>).
    /// </summary>
    public class CscTableHeaderControl2 : CscTableHeaderControl
    {
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridViewCommands GridCommands { get; set; }
    }
}
